/*
 * Reprocessing request for orders: a list of OrdemItemTO entries sent with the store-scoped
 * credentials, so the cache key ends with _Loja plus the store number.
 */
using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.comuns.portable.Static;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroSolicitaReprocessamentoOrdem : ParametrosEntradaBaseComLoja
    {
        List<OrdemItemTO> qr;

        public ParametroSolicitaReprocessamentoOrdem()
        {
        }        

        public List<OrdemItemTO> OrdensEItens
        {
            get { return this.qr; }
            set { this.qr = value; }
        }
       
    }
}
