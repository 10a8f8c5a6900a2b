/*
 * Carries a list of ItemTO records on top of baseImportacao. The V3 shape for the same record type
 * is ParametroItemV3, and itens is null until assigned.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroItens : baseImportacao
    {
        private List<ItemTO> _itens;
        public ParametroItens()
        {

        }

        public List<ItemTO> itens { get => _itens; set => _itens = value; }
    }
}
