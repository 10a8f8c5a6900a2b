/*
 * Wraps a list of ItemTO records on top of ParametrosEntradaBaseImpV3. It is the V3 counterpart of
 * ParametroItens, and lista starts null.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroItemV3 : ParametrosEntradaBaseImpV3
    {
        private List<ItemTO> _lista;
        public ParametroItemV3()
        {

        }

        public List<ItemTO> lista { get => _lista; set => _lista = value; }
    }
}
