/*
 * Carries a list of CampoExtra2TO records in two request shapes. ParametroCampoExtra2 builds on
 * baseImportacao and names the list campoExtra2. ParametroCampoExtra2V3 builds on
 * ParametrosEntradaBaseImpV3 and uses the generic name lista.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroCampoExtra2 : baseImportacao
    {
        private List<CampoExtra2TO> _campoExtra2;
        public ParametroCampoExtra2()
        {

        }

        /// <summary>
        /// Null until assigned; the setter keeps the caller's list reference rather than copying
        /// it.
        /// </summary>
        public List<CampoExtra2TO> campoExtra2 { get => _campoExtra2; set => _campoExtra2 = value; }
    }

    public class ParametroCampoExtra2V3 : ParametrosEntradaBaseImpV3
    {
        private List<CampoExtra2TO> _lista;
        public ParametroCampoExtra2V3()
        {

        }

        public List<CampoExtra2TO> lista { get => _lista; set => _lista = value; }
    }
}
