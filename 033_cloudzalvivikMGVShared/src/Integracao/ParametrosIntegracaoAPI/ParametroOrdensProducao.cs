/*
 * Carries a list of OrdemProducaoTO records on top of baseImportacao.
 * ParametroImportaOrdemProducao holds the same list on ParametrosEntradaBase instead. The list is
 * null until assigned.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroOrdensProducao : baseImportacao
    {
        private List<OrdemProducaoTO> _listaOrdensProducao;
        public ParametroOrdensProducao()
        {

        }
        public List<OrdemProducaoTO> listaOrdensProducao { get => _listaOrdensProducao; set => _listaOrdensProducao = value; }
    }
}
