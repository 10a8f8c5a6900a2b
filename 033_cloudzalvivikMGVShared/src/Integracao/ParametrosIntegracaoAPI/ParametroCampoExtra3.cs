/*
 * Carries a list of CampoExtra3TO records in two request shapes. ParametroCampoExtra3 builds on
 * baseImportacao with a campoExtra3 list. ParametroCampoExtra3V3 builds on
 * ParametrosEntradaBaseImpV3 with a lista list.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroCampoExtra3 : baseImportacao
    {
        private List<CampoExtra3TO> _campoExtra3;
        public ParametroCampoExtra3()
        {

        }

        /// <summary>
        /// Null until assigned; the setter keeps the caller's list reference rather than copying
        /// it.
        /// </summary>
        public List<CampoExtra3TO> campoExtra3 { get => _campoExtra3; set => _campoExtra3 = value; }
    }

    public class ParametroCampoExtra3V3 : ParametrosEntradaBaseImpV3
    {
        private List<CampoExtra3TO> _lista;
        public ParametroCampoExtra3V3()
        {

        }

        public List<CampoExtra3TO> lista { get => _lista; set => _lista = value; }
    }
}
