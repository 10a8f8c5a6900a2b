/*
 * Carries a list of ConservacaoTO records in two shapes. ParametroConservacao builds on
 * baseImportacao and names the list conservacao. ParametroConservacaoV3 builds on
 * ParametrosEntradaBaseImpV3 and names it lista.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroConservacao : baseImportacao
    {
        private List<ConservacaoTO> _conservacao;
        /// <summary>
        /// The explicit base() calls the same parameterless base constructor that C# would call
        /// implicitly.
        /// </summary>
        public ParametroConservacao() : base()
        {

        }

        /// <summary>
        /// Null until assigned; the reference is stored, not copied.
        /// </summary>
        public List<ConservacaoTO> conservacao { get => _conservacao; set => _conservacao = value; }
    }

    public class ParametroConservacaoV3 : ParametrosEntradaBaseImpV3
    {
        private List<ConservacaoTO> _lista;
        public ParametroConservacaoV3() : base()
        {

        }

        public List<ConservacaoTO> lista { get => _lista; set => _lista = value; }
    }

}
