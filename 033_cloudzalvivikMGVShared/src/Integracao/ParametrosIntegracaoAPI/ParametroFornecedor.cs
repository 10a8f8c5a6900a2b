/*
 * Carries a list of FornecedorTO records in two shapes. ParametroFornecedor builds on
 * baseImportacao and names the list fornecedores. ParametroFornecedorV3 builds on
 * ParametrosEntradaBaseImpV3 and names it lista.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroFornecedor : baseImportacao
    {
        private List<FornecedorTO> _fornecedores;
        public ParametroFornecedor()
        {

        }

        /// <summary>
        /// Null until assigned; the setter keeps the caller's reference.
        /// </summary>
        public List<FornecedorTO> fornecedores { get => _fornecedores; set => _fornecedores = value; }
    }

    public class ParametroFornecedorV3 : ParametrosEntradaBaseImpV3
    {
        private List<FornecedorTO> _lista;
        public ParametroFornecedorV3()
        {

        }

        public List<FornecedorTO> lista { get => _lista; set => _lista = value; }
    }
}
