/*
 * Wraps a list of TCPDepartamentoTO records on top of ParametrosEntradaBaseImpV3. This record type
 * differs from the DepartamentoTO used by ParametroDepartamentoV3. The lista field starts null.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroDepartamentoMITV3 : ParametrosEntradaBaseImpV3
    {
        private List<TCPDepartamentoTO> _lista;
        public ParametroDepartamentoMITV3()
        {

        }

        public List<TCPDepartamentoTO> lista { get => _lista; set => _lista = value; }
    }
}
