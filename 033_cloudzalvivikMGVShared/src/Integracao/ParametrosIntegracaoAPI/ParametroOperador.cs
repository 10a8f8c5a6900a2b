/*
 * Carries a list of OperadorTO records in two shapes. ParametroOperador builds on baseImportacao
 * and names the list operadores. ParametroOperadorV3 builds on ParametrosEntradaBaseImpV3 and
 * names it lista.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroOperador : baseImportacao
    {
        private List<OperadorTO> _operadores;
        public ParametroOperador()
        {

        }

        /// <summary>
        /// Null until assigned; the reference is stored, not copied.
        /// </summary>
        public List<OperadorTO> operadores { get => _operadores; set => _operadores = value; }
    }

    public class ParametroOperadorV3 : ParametrosEntradaBaseImpV3
    {
        private List<OperadorTO> _lista;
        public ParametroOperadorV3()
        {

        }

        public List<OperadorTO> lista { get => _lista; set => _lista = value; }

    }
}
