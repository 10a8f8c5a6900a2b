/*
 * Health check for production orders: a list of OrdemItemTO entries sent with the store-scoped
 * credentials and cache key.
 */
using cloud.zalvivik.MGV.Shared.TO;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametrosSaudeOrdensProducao : ParametrosEntradaBaseComLoja
    {
        public ParametrosSaudeOrdensProducao()
        {
        }
        List<OrdemItemTO> sh;
        public List<OrdemItemTO> OrdensEItens
        {
            get { return this.sh; }
            set { this.sh = value; }
        }
    }
}
