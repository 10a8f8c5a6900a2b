/*
 * Carries a list of DepartamentoTO records on top of baseImportacao. The V3 shape for the same
 * record type is ParametroDepartamentoV3. The departamentos list is null until assigned.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroDepartamento : baseImportacao
    {
        private List<DepartamentoTO> _departamentos;
        public ParametroDepartamento()
        {

        }

        public List<DepartamentoTO> departamentos { get => _departamentos; set => _departamentos = value; }
    }
}
