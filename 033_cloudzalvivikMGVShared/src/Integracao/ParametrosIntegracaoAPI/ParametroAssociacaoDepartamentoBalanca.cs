using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    /// <summary>
    /// Departments associated with each scale, on the V3 base; the records travel in lista.
    /// </summary>
    public class ParametroAssociacaoDepartamentoBalanca : ParametrosEntradaBaseImpV3
    {
        private List<DepartamentoBalancaTO> _lista;
        public ParametroAssociacaoDepartamentoBalanca()
        {

        }

        public List<DepartamentoBalancaTO> lista { get => _lista; set => _lista = value; }
    }

    /// <summary>
    /// Load settings of one scale, on the V3 base; the record travels in itemUnico.
    /// </summary>
    public class ParametroBalancaCarga : ParametrosEntradaBaseImpV3
    {
        public ParametroBalancaCarga()
        {

        }

        public ConfiguracaoBalCargaTO itemUnico { get; set; }
    }
}
