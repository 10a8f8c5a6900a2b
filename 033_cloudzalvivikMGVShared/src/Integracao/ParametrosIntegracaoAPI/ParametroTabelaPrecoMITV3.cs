/*
 * V3 import request carrying TabelaPrecoMITTO price-table records with the inherited credentials,
 * store and import number.
 */
using cloud.zalvivik.MGV.Shared.TO;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroTabelaPrecoMITV3 : ParametrosEntradaBaseImpV3
    {
        public ParametroTabelaPrecoMITV3()
        {
        }

        List<TabelaPrecoMITTO> qt;
        public List<TabelaPrecoMITTO> lista
        {
            get { return this.qt; }
            set { this.qt = value; }
        }
    }
}
