using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroCampoExtra1 : baseImportacao
    {
        private List<CampoExtra1TO> _campoExtra1;
        public ParametroCampoExtra1()
        {

        }

        public List<CampoExtra1TO> campoExtra1 { get => _campoExtra1; set => _campoExtra1 = value; }
    }

    public class ParametroCampoExtra1V3 : ParametrosEntradaBaseImpV3
    {
        private List<CampoExtra1TO> _lista;
        public ParametroCampoExtra1V3()
        {

        }

        public List<CampoExtra1TO> lista { get => _lista; set => _lista = value; }
    }
}
