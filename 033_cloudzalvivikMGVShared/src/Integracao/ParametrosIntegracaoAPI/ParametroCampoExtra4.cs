/*
 * Carries a list of CampoExtra4TO records in two request shapes. ParametroCampoExtra4 builds on
 * baseImportacao with a campoExtra4 list. ParametroCampoExtra4V3 builds on
 * ParametrosEntradaBaseImpV3 with a lista list.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroCampoExtra4 : baseImportacao
    {
        private List<CampoExtra4TO> _campoExtra4;
        public ParametroCampoExtra4()
        {

        }

        /// <summary>
        /// Null until assigned; the setter keeps the caller's list reference rather than copying
        /// it.
        /// </summary>
        public List<CampoExtra4TO> campoExtra4 { get => _campoExtra4; set => _campoExtra4 = value; }
    }

    public class ParametroCampoExtra4V3 : ParametrosEntradaBaseImpV3
    {
        private List<CampoExtra4TO> _lista;
        public ParametroCampoExtra4V3()
        {

        }

        public List<CampoExtra4TO> lista { get => _lista; set => _lista = value; }
    }
}
