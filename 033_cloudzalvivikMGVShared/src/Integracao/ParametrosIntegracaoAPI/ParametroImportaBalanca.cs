/*
 * Builds on baseImportacao and carries a list of BalancaTO records. The balancas list is null
 * until assigned, and the setter stores the caller's reference.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroImportaBalanca : baseImportacao
    {
        private List<BalancaTO> _balancas;

        public ParametroImportaBalanca() : base()
        {

        }

        public List<BalancaTO> balancas { get => _balancas; set => _balancas = value; }
    }
}
