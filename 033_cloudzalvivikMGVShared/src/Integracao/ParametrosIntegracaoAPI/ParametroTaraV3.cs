/*
 * V3 tare import request: TaraTO records sent with the inherited credentials, store and import
 * number.
 */
using cloud.zalvivik.MGV.Shared.TO;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroTaraV3 : ParametrosEntradaBaseImpV3
    {
        public ParametroTaraV3()
        {
        }

        List<TaraTO> qv;
        public List<TaraTO> lista
        {
            get { return this.qv; }
            set { this.qv = value; }
        }
    }
}
