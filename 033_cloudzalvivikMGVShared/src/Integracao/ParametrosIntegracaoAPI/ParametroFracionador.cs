/*
 * Carries a list of FracionadorTO records in two shapes. ParametroFracionador builds on
 * baseImportacao and names the list fracionadores. ParametroFracionadorV3 builds on
 * ParametrosEntradaBaseImpV3 and names it lista.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroFracionador : baseImportacao
    {
        private List<FracionadorTO> _fracionadores;
        public ParametroFracionador()
        {

        }

        /// <summary>
        /// Null until assigned; the setter keeps the caller's reference.
        /// </summary>
        public List<FracionadorTO> fracionadores { get => _fracionadores; set => _fracionadores = value; }
    }
    public class ParametroFracionadorV3 : ParametrosEntradaBaseImpV3
    {
        private List<FracionadorTO> _lista;
        public ParametroFracionadorV3()
        {

        }

        public List<FracionadorTO> lista { get => _lista; set => _lista = value; }
    }
}
