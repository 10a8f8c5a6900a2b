using Microsoft.VisualStudio.TestTools.UnitTesting;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.Componentes;

namespace Alnolor.MGV6.WCF.Teste
{
    /// <summary>
    ///This is a test class for LojasReplicacaoNegocio and is intended
    ///to contain all LojasReplicacaoNegocio Unit Tests
    ///</summary>
    [TestClass()]
    public class LojaReplicacaoNegocioTeste
    {
        private TestContext testContextInstance;

        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }
        /// <summary>
        ///example de uso para o método SelecionaTOs da classe LojasReplicacaoNegocio
        ///</summary>
        [TestMethod()]
        public void Deve_Obter_Uma_Lista()
        {
            // The result is not checked; the test only shows that selecting replication records
            // does not throw.
            using (LojasReplicacaoNegocio negocio = new LojasReplicacaoNegocio())
            {
                var lista = negocio.SelecionaTOs();
            }
        }

        /// <summary>
        ///example de uso para o método Novo da classe LojasReplicacaoNegocio
        ///</summary>
        [TestMethod()]
        public void Deve_Inserir()
        {
            using (LojasReplicacaoNegocio negocio = new LojasReplicacaoNegocio())
            {
                LojaReplicacaoTO loja = new LojaReplicacaoTO();
                // Store 2 is linked to main-store configuration 1, which must already exist, for
                // example one created by the configuration Deve_Inserir test.
                loja.CodigoDaLoja = 2;
                loja.CodigoDaConfiguracaoDaLojaPrincipal = 1;

                // Novo must come before Entidade is assigned and Salva is called; each run inserts
                // a persistent row.
                negocio.Novo();
                negocio.Entidade = loja;
                negocio.Salva();
            }  
        }
    }
}
