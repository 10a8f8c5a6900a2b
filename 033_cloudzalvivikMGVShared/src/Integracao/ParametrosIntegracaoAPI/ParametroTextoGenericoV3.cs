/*
 * V3 generic text import request: TextoGenericoTO records sent with the inherited credentials,
 * store and import number.
 */
using cloud.zalvivik.MGV.Shared.TO;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroTextoGenericoV3 : ParametrosEntradaBaseImpV3
    {
        public ParametroTextoGenericoV3()
        {
        }

        List<TextoGenericoTO> qz;
        public List<TextoGenericoTO> lista
        {
            get { return this.qz; }
            set { this.qz = value; }
        }
    }
}
