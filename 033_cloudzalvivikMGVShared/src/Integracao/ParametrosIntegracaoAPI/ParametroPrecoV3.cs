/*
 * V3 price import request: a list of PrecoItemTO records sent with the inherited credentials,
 * store and import number.
 */
using cloud.zalvivik.MGV.Shared.TO;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroPrecoV3 : ParametrosEntradaBaseImpV3
    {
        public ParametroPrecoV3()
        {
        }

        List<PrecoItemTO> qn;
        public List<PrecoItemTO> lista
        {
            get { return this.qn; }
            set { this.qn = value; }
        }
    }
}
