/*
 * Wraps a list of NoticiaMITTO records on top of ParametrosEntradaBaseImpV3. The lista field
 * starts null, and the setter stores the given reference.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroNoticiaMITV3 : ParametrosEntradaBaseImpV3
    {
        private List<NoticiaMITTO> _lista;
        public ParametroNoticiaMITV3()
        {

        }

        public List<NoticiaMITTO> lista { get => _lista; set => _lista = value; }
    }
}
