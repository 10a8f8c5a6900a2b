/*
 * V3 import request carrying TabelaAssociadaMITTO price-table records with the inherited
 * credentials, store and import number.
 */
using cloud.zalvivik.MGV.Shared.TO;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroTabelaPrecoAssociadaMITV3 : ParametrosEntradaBaseImpV3
    {
        public ParametroTabelaPrecoAssociadaMITV3()
        {
        }

        List<TabelaAssociadaMITTO> qs;
        public List<TabelaAssociadaMITTO> lista
        {
            get { return this.qs; }
            set { this.qs = value; }
        }
    }
}
