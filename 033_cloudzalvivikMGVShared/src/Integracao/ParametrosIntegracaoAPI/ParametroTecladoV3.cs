/*
 * V3 keyboard import request: a TecladoTO list sent with the inherited credentials, store and
 * import number.
 */
using cloud.zalvivik.MGV.Shared.TO;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroTecladoV3 : ParametrosEntradaBaseImpV3
    {
        public ParametroTecladoV3()
        {
        }

        List<TecladoTO> qx;
        public List<TecladoTO> lista
        {
            get { return this.qx; }
            set { this.qx = value; }
        }
    }
}
