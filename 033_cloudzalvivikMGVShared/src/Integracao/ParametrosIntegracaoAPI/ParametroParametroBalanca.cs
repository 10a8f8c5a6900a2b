/*
 * Wraps a list of ParametroBalancaTO records on top of ParametrosEntradaBaseImpV3. The lista field
 * starts null.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;
using ParametroBalancaTO = cloud.zalvivik.MGV.Shared.TO.Integracao.ParametroBalancaTO;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroParametroBalanca : ParametrosEntradaBaseImpV3
    {
        private List<ParametroBalancaTO> _lista;
        public ParametroParametroBalanca() : base()
        {
        }

        public List<ParametroBalancaTO> lista { get => _lista; set => _lista = value; }

    }
}
