/*
 * Wraps a list of CartazTemplateMITTO records on top of ParametrosEntradaBaseImpV3. The lista
 * field starts null, and the setter stores the given reference.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroCartazMITV3 : ParametrosEntradaBaseImpV3
    {
        private List<CartazTemplateMITTO> _lista;
        public ParametroCartazMITV3()
        {

        }

        public List<CartazTemplateMITTO> lista { get => _lista; set => _lista = value; }
    }
}
