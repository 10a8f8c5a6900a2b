/*
 * Wraps a list of DepartamentoTO records on top of ParametrosEntradaBaseImpV3. It is the V3
 * counterpart of ParametroDepartamento, and lista starts null.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroDepartamentoV3 : ParametrosEntradaBaseImpV3
    {
        private List<DepartamentoTO> _lista;
        public ParametroDepartamentoV3()
        {

        }

        public List<DepartamentoTO> lista { get => _lista; set => _lista = value; }
    }
}
