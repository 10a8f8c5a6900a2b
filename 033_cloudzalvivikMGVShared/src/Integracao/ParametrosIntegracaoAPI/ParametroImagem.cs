/*
 * Carries a list of ImagemTO records in two shapes. ParametroImagem builds on baseImportacao and
 * names the list imagens. ParametroImagemV3 builds on ParametrosEntradaBaseImpV3 and names it
 * lista.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroImagem : baseImportacao
    {
        private List<ImagemTO> _imagens;
        public ParametroImagem()
        {

        }

        /// <summary>
        /// Null until assigned; the reference is stored, not copied.
        /// </summary>
        public List<ImagemTO> imagens { get => _imagens; set => _imagens = value; }
    }

    public class ParametroImagemV3 : ParametrosEntradaBaseImpV3
    {
        private List<ImagemTO> _lista;
        public ParametroImagemV3()
        {

        }

        public List<ImagemTO> lista { get => _lista; set => _lista = value; }
    }
}
