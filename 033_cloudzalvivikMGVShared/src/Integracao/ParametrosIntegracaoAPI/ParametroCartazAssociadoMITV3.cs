/*
 * Wraps a list of CartazAssociadoMITTO records on top of ParametrosEntradaBaseImpV3. The lista
 * field starts null, and the property stores whatever list reference is assigned.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroCartazAssociadoMITV3 : ParametrosEntradaBaseImpV3
    {
        private List<CartazAssociadoMITTO> _lista;
        public ParametroCartazAssociadoMITV3()
        {

        }

        public List<CartazAssociadoMITTO> lista { get => _lista; set => _lista = value; }
    }
}
