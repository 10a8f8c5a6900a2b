using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>The start of 041 (PainelControle's Program.Main), with the head-office database on the SQL Server stand-in.</summary>
    [Collection("047")]
    public class InicioPainelControleTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public InicioPainelControleTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            // the error message's translation reads the head-office database: one default language
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            using (var conexao = new SqlConnection(bancos.Central))
            {
                conexao.Open();
                new SqlCommand("IF NOT EXISTS (SELECT 1 FROM idiomas) INSERT INTO idiomas (ididioma, descricao, padrao) VALUES (1, 'Portugues', 1)", conexao).ExecuteNonQuery();
            }
            TraducaoAlnolor.ObtemInstancia().RecarregaIdiomaDefault();
        }

        /// <summary>Started as authenticated with a user and no password, it stops with an error before the splash.</summary>
        [Fact]
        public void AutenticadoSemSenha_ParaComErroAntesDoSplash()
        {
            var janelas = new List<string>();
            using (var relogio = new Timer { Interval = 100 })
            {
                relogio.Tick += (s, e) =>
                {
                    foreach (Form aberta in Application.OpenForms.Cast<Form>().ToList())
                    {
                        janelas.Add(aberta.GetType().Name);
                        aberta.Close();
                    }
                };
                relogio.Start();
                try
                {
                    LacoDoPrograma.NestaThread();
                    typeof(PainelControle.frPrincipal).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "AUTENTICADO", "USER=ADMIN" } });
                }
                finally
                {
                    InformacoesMGV.AutenticacaoAutomatica = false;
                    ControleConexoesBancos.Objeto.GerarExcecaoSeFaltarBancoControlado = false;
                }
            }

            Assert.Equal("MessageBoxForm", Assert.Single(janelas.Distinct()));
        }

        /// <summary>
        /// With the central saved as the connection screen saves it (LOJAS.LST, under the homologation server's name, see the
        /// README), the built-in user given on the command line opens the control panel's main window without the login form.
        /// </summary>
        [Fact]
        public void AutenticadoComOUsuarioPadrao_AbreAJanelaPrincipal()
        {
            string lojas = Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST");
            var central = new SqlConnectionStringBuilder(bancos.Central);
            central.DataSource = @"127.0.0.1\srvhomolog.example," + central.DataSource.Split(',')[1];
            InformacoesMGV.ModoCentral = true;
            LojaNegocio.Salva(new List<LojaTO> { new LojaTO { Codigo = "-1", Nome = "Central", StringConexaoSenhaDesmascarada = central.ConnectionString } }, DateTime.Now, true, true);
            var janelas = new List<string>();
            using (var relogio = new Timer { Interval = 200 })
            {
                relogio.Tick += (s, e) =>
                {
                    foreach (Form aberta in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        janelas.Add(aberta.GetType().Name);
                        if (aberta.GetType().Name != "frSplash")
                            aberta.Close();
                    }
                };
                relogio.Start();
                try
                {
                    LacoDoPrograma.NestaThread();
                    typeof(PainelControle.frPrincipal).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "CENTRAL", "AUTENTICADO", "USER=ADMING", "SENHA=ADMING" } });
                }
                finally
                {
                    relogio.Stop();
                    InformacoesMGV.AutenticacaoAutomatica = false;
                    InformacoesMGV.ModoCentral = false;
                    ControleConexoesBancos.Objeto.GerarExcecaoSeFaltarBancoControlado = false;
                    File.Delete(lojas);
                }
            }

            Assert.Equal(new[] { "frSplash", "frPrincipal" }, janelas.Where(j => j != "MessageBoxForm").Distinct());
            Assert.Equal("ADMING", InformacoesMGV.UsuarioLogado);
        }

        /// <summary>The built-in user with a wrong password on the command line gets the login form, not the main window.</summary>
        [Fact]
        public void AutenticadoComSenhaErrada_MostraOLogin()
        {
            string lojas = Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST");
            var central = new SqlConnectionStringBuilder(bancos.Central);
            central.DataSource = @"127.0.0.1\srvhomolog.example," + central.DataSource.Split(',')[1];
            InformacoesMGV.ModoCentral = true;
            LojaNegocio.Salva(new List<LojaTO> { new LojaTO { Codigo = "-1", Nome = "Central", StringConexaoSenhaDesmascarada = central.ConnectionString } }, DateTime.Now, true, true);
            var janelas = new List<string>();
            using (var relogio = new Timer { Interval = 200 })
            {
                relogio.Tick += (s, e) =>
                {
                    foreach (Form aberta in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        janelas.Add(aberta.GetType().Name);
                        if (aberta.GetType().Name != "frSplash")
                            aberta.Close();
                    }
                };
                relogio.Start();
                try
                {
                    LacoDoPrograma.NestaThread();
                    typeof(PainelControle.frPrincipal).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "CENTRAL", "AUTENTICADO", "USER=ADMING", "SENHA=ERRADA" } });
                }
                finally
                {
                    relogio.Stop();
                    InformacoesMGV.AutenticacaoAutomatica = false;
                    InformacoesMGV.ModoCentral = false;
                    ControleConexoesBancos.Objeto.GerarExcecaoSeFaltarBancoControlado = false;
                    File.Delete(lojas);
                }
            }

            Assert.Equal(new[] { "frSplash", "frLogin" }, janelas.Where(j => j != "MessageBoxForm").Distinct());
        }
    }
}
