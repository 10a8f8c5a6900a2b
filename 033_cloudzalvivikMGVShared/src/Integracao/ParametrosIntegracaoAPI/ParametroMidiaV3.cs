/*
 * Wraps a list of MidiaTO records on top of ParametrosEntradaBaseImpV3. ParametroMidia, by
 * contrast, holds only one. The lista field starts null.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroMidiaV3 : ParametrosEntradaBaseImpV3
    {
        private List<MidiaTO> _lista;
        public ParametroMidiaV3()
        {

        }

        public List<MidiaTO> lista { get => _lista; set => _lista = value; }
    }
}
