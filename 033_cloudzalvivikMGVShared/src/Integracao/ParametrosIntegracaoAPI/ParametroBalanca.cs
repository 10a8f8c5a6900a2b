using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    /// <summary>
    /// Request body for the older import path of the scales and of their parameters (sent zipped
    /// in conteudoCompactado); ParametroBalancaV3 carries the scales on the V3 path.
    /// </summary>
    public class ParametroBalanca : baseImportacao
    {
        public ParametroBalanca()
        {

        }
    }

    public class ParametroBalancaV3 : ParametrosEntradaBaseImpV3
    {
        private List<BalancaTO> _lista;
        public ParametroBalancaV3()
        {

        }

        public List<BalancaTO> lista { get => _lista; set => _lista = value; }
    }
}
