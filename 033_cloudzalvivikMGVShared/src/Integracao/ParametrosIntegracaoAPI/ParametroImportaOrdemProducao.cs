/*
 * Carries a list of OrdemProducaoTO records on ParametrosEntradaBase. ParametroOrdensProducao
 * holds the same list type but derives from baseImportacao instead.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroImportaOrdemProducao : ParametrosEntradaBase
    {
        List<OrdemProducaoTO> _listaOrdensProducao;
        public ParametroImportaOrdemProducao()
        {

        }
        /// <summary>
        /// Null until assigned; the reference is stored as given.
        /// </summary>
        public List<OrdemProducaoTO> listaOrdensProducao { get => _listaOrdensProducao; set => _listaOrdensProducao = value; }
    }
}
