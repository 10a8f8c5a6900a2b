/*
 * Wraps a list of ConteudoWebMITTO records on top of ParametrosEntradaBaseImpV3. The lista field
 * starts null, and the setter stores the given reference.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroConteudoWEBMITV3 : ParametrosEntradaBaseImpV3
    {
        private List<ConteudoWebMITTO> _lista;
        public ParametroConteudoWEBMITV3()
        {

        }

        public List<ConteudoWebMITTO> lista { get => _lista; set => _lista = value; }
    }
}
