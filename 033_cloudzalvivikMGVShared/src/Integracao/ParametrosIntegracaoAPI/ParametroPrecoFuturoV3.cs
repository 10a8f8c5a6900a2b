/*
 * Carries the same PrecoFuturoTO list under the name lista, on top of the fields inherited from
 * ParametrosEntradaBaseImpV3.
 */
using cloud.zalvivik.MGV.Shared.TO;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroPrecoFuturoV3 : ParametrosEntradaBaseImpV3
    {
        

        private System.Collections.Generic.List<cloud.zalvivik.MGV.Shared.TO.PrecoFuturoTO> lista1;
        public List<PrecoFuturoTO> lista { get => lista1; set => lista1 = value; }
    }
}
