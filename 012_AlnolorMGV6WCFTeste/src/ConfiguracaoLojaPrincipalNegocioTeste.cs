/*
 * Exercises ConfiguracaoLojaPrincipalNegocio against the database, each test opening the business
 * object with retaguarda 1 inside a using block so it is disposed when the test ends. One test
 * checks that adding the same store twice to a ConfiguracaoLojaPrincipalTO keeps a single entry. A
 * second reads the saved configurations and expects the first to list stores. A third builds a new
 * configuration and persists it through Novo, Entidade and Salva in that order. The read tests
 * depend on existing rows: when a query returns null or nothing, they finish without asserting and
 * so pass.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.WCF.Teste
{
    /// <summary>
    ///This is a test class for ConfiguracaoLojaPrincipalNegocio and is intended
    ///to contain all ConfiguracaoLojaPrincipalNegocio Unit Tests
    ///</summary>
    [TestClass()]
    public class ConfiguracaoLojaPrincipalNegocioTeste
    {
        /// <summary>
        /// Backing field for TestContext, which MSTest assigns before each test runs.
        /// </summary>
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
        ///example de uso do método Adicionar da classe ConfiguracaoLojaPrincipal
        ///</summary>
        [TestMethod()]
        public void Deve_Adicionar_Loja()
        {
            int retaguarda = 1;
            using (ConfiguracaoLojaPrincipalNegocio cfgPrincipalNegocio = new ConfiguracaoLojaPrincipalNegocio(retaguarda))
            {
                using (LojaNegocio negocio = new LojaNegocio())
                {
                    List<AbstractTO> lstLojas = negocio.SelecionaTOs();

                    // With no stores in the database the test skips the check entirely and passes.
                    if (lstLojas != null && lstLojas.Any())
                    {
                        LojaTO loja = lstLojas.First() as LojaTO;

                        ConfiguracaoLojaPrincipalTO changePrincipal = new ConfiguracaoLojaPrincipalTO();
                        // The same instance is added twice; the assertion below expects Adicionar
                        // to ignore the repeat, so the count is 1, not 2.
                        changePrincipal.Adicionar(loja);
                        changePrincipal.Adicionar(loja);

                        Assert.IsTrue(changePrincipal.Lojas.Count() == 1);
                    }
                }
            }
        }
        /// <summary>
        ///A test for SelecionaTOs of ConfiguracaoLojaPrincipalNegocio
        ///</summary>
        [TestMethod()]
        public void Deve_Selecionar_Todos()
        {
            int retaguarda = 1;
            using (ConfiguracaoLojaPrincipalNegocio cfgPrincipalNegocio = new ConfiguracaoLojaPrincipalNegocio(retaguarda))
            {
                List<AbstractTO> configuracoes = cfgPrincipalNegocio.SelecionaTOs();

                if (configuracoes != null && configuracoes.Any())
                {
                    var configuracao = configuracoes.First() as ConfiguracaoLojaPrincipalTO;

                    var Lojas = configuracao.Lojas;
                    // Fails if the first configuration returned has no stores attached.
                    Assert.IsTrue(Lojas.Any());

                    var Loja = configuracao.Loja;
                }
            }
        }

        /// <summary>
        ///A test for saving a new ConfiguracaoLojaPrincipal
        ///</summary>
        [TestMethod()]
        public void Deve_Inserir()
        {

            int retaguarda = 1;
            using (ConfiguracaoLojaPrincipalNegocio cfgPrincipalNegocio = new ConfiguracaoLojaPrincipalNegocio(retaguarda))
            {
                ConfiguracaoLojaPrincipalTO configuracao = new ConfiguracaoLojaPrincipalTO();

                // ConfiguracaoBasicaDeContingencia is used straight after construction, so the TO
                // must create it itself or these lines throw.
                configuracao.ConfiguracaoBasicaDeContingencia.IntervaloVariavel1 = DateTime.Today;
                configuracao.ConfiguracaoBasicaDeContingencia.IntervaloVariavel2 = DateTime.Today;
                configuracao.ConfiguracaoBasicaDeContingencia.IntervaloVariavel3 = DateTime.Today;
                configuracao.CodigoDaLojaPrincipal = 1;
                // This Adicionar overload takes a callback that fills in the object it is handed;
                // here two entries get the codes "1" and "2".
                configuracao.Adicionar(p =>
                {
                    p.Codigo = "1";
                });
                configuracao.Adicionar(p =>
                {
                    p.Codigo = "2";
                });
                configuracao.ConfiguracaoBasicaDeContingencia.CodiogDoEMail = null;
                // There is no assertion: the test fails only if one of these calls throws.
                cfgPrincipalNegocio.Novo();
                cfgPrincipalNegocio.Entidade = configuracao;
                cfgPrincipalNegocio.Salva();
            }
        }
    }
}
