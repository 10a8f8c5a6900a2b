/*
 * Carries a list of PrecoItemTO records on top of baseImportacao. Unlike the other baseImportacao
 * requests here, it names the list lista, as the V3 types do.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroPreco : baseImportacao
    {
        private List<PrecoItemTO> _lista;
        public ParametroPreco() : base()
        {
        }

        public List<PrecoItemTO> lista { get => _lista; set => _lista = value; }
    }
}
