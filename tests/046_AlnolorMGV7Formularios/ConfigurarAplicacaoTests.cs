using System;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>The application settings screen of 046 on the store database made on the SQL Server stand-in.</summary>
    [Collection("047")]
    public class ConfigurarAplicacaoTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public ConfigurarAplicacaoTests(SchemaTests.Bancos bancos)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            InformacoesMGV.CodigoLojaLogada = 1;
            // the settings the wizard fills before this screen: client name, EAN-13 code length, the MIT and log folders
            string pasta = System.IO.Path.GetTempPath();
            using (var conexao = new System.Data.SqlClient.SqlConnection(bancos.Loja))
            {
                conexao.Open();
                var comando = new System.Data.SqlClient.SqlCommand("UPDATE tbConfiguracao SET CFG_NOME_CLIENTE = 'Mercado Central', CFG_DIGITOS_CODIGO_EAN_13 = 4, CFG_PASTA_COMUNICACAO_MIT_MANAGER = @pasta, CFG_PASTA_LOGTOLEDO = @log", conexao);
                comando.Parameters.AddWithValue("@pasta", pasta);
                comando.Parameters.AddWithValue("@log", System.IO.Path.Combine(pasta, "LGMGV7.LOG"));
                comando.ExecuteNonQuery();
            }
            this.bancos = bancos;
        }

        private static T Campo<T>(object form, string nome) where T : class
        {
            return Janelas.Campo(form, nome) as T;
        }

        /// <summary>Closes any message or dialog the screen shows while it runs, telling each to the caller.</summary>
        internal static Timer FechaMensagens(Action<Form> aoFechar = null)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form aberto in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    aberto.Close();
                    aoFechar?.Invoke(aberto);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>The screen opens on the saved settings of the store, as the configuration wizard opens it.</summary>
        [Fact]
        public void ConfigurarAplicacao_AbreComAsConfiguracoesDaLoja()
        {
            var mensagens = new System.Collections.Generic.List<string>();
            using (FechaMensagens(aberta => mensagens.Add(aberta.GetType().Name)))
            using (var form = new frCadConfigurarAplicacao())
            {
                form.Show();
                Application.DoEvents();
                Assert.DoesNotContain(mensagens, nome => nome.Contains("MessageBox"));
                Assert.Equal("Mercado Central", Campo<Control>(form, "txtNomeCliente").Text);
                // the four item standards, each once
                Assert.Equal(4, Campo<ComboBox>(form, "cbPadraoArquivoItens").Items.Count);
            }
        }

        /// <summary>A "high in" reference value that is not a number is marked and the save is refused.</summary>
        [Fact]
        public void ConfigurarAplicacao_RecusaReferenciaAltoEmQueNaoENumero()
        {
            var antes = new ConfiguracaoAplicacaoNegocio(1);
            antes.CarregaConfiguracaoAtual();
            using (FechaMensagens())
            using (var form = new frCadConfigurarAplicacao())
            {
                form.Show();
                Application.DoEvents();
                Control acucar = Campo<Control>(form, "txtReferenciaRDC429Acucar");
                acucar.Text = "muito";
                Campo<Button>(form, "btnSalvar").PerformClick();
                Application.DoEvents();
                Assert.NotEqual(string.Empty, Campo<ErrorProvider>(form, "FProvedorErros").GetError(acucar));
            }
            var salvo = new ConfiguracaoAplicacaoNegocio(1);
            salvo.CarregaConfiguracaoAtual();
            Assert.Equal(antes.FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmAcucar, salvo.FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmAcucar);
        }

        /// <summary>
        /// With the item check digit saved on, ticking the check digit on import (which clears the item's) and cancelling the
        /// warning puts the item's back as saved, so the next save keeps it.
        /// </summary>
        [Fact]
        public void ConfigurarAplicacao_CancelarOAvisoDoDvVoltaODvDoItemSalvo()
        {
            Altera("UPDATE tbConfiguracao SET CFG_UTILIZA_DV = 1, CFG_DV_NA_IMPORTACAO = 0");
            try
            {
                var mensagens = new System.Collections.Generic.List<string>();
                using (FechaMensagens(aberta => mensagens.Add(aberta.Text)))
                using (var form = new frCadConfigurarAplicacao())
                {
                    form.Show();
                    Application.DoEvents();
                    CheckBox dvItem = Campo<CheckBox>(form, "ckDigitoVerificadorItem");
                    Campo<CheckBox>(form, "ckDvNaImportacao").Checked = true;
                    Assert.False(dvItem.Checked);
                    Campo<Button>(form, "btnSalvar").PerformClick();
                    Application.DoEvents();
                    Assert.Single(mensagens);
                    Assert.True(dvItem.Checked);
                    Assert.False(Campo<CheckBox>(form, "ckDvNaImportacao").Checked);
                }
            }
            finally
            {
                Altera("UPDATE tbConfiguracao SET CFG_UTILIZA_DV = 0");
            }
        }

        private void Altera(string sql)
        {
            using (var conexao = new System.Data.SqlClient.SqlConnection(bancos.Loja))
            {
                conexao.Open();
                new System.Data.SqlClient.SqlCommand(sql, conexao).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Price and tares typed in by hand switched off on this screen (from the file only) lock the item screen's price, and only
        /// it, and the tare register's include button.
        /// </summary>
        [Fact]
        public void ConfigurarAplicacao_PrecoETaraSoPorArquivoTravamOItemEATara()
        {
            // the save reads the store list on the program's configured database (the central), as ConfiguracaoAplicacaoTests sets it
            string loja = bancos.Loja + ";Persist Security Info=True";
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = loja };
            ConfiguracaoAplicacaoTests.CadastraLojaNaCentral(bancos, loja);
            CheckBanco.STRING_CONEXAO_TESTE = bancos.Central;
            CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = true;
            try
            {
                var mensagens = new System.Collections.Generic.List<string>();
                using (FechaMensagens(aberta => mensagens.Add(aberta.Text)))
                {
                    using (var form = new frCadConfigurarAplicacao())
                    {
                        form.Show();
                        Application.DoEvents();
                        Campo<CheckBox>(form, "ckAICItemPrecoArquivo").Checked = true;
                        Campo<CheckBox>(form, "ckAICItemPrecoManual").Checked = false;
                        Campo<CheckBox>(form, "ckAICTaraArquivo").Checked = true;
                        Campo<CheckBox>(form, "ckAICTaraManual").Checked = false;
                        Campo<Button>(form, "btnSalvar").PerformClick();
                        Application.DoEvents();
                    }
                    using (var item = new frCadItem())
                    {
                        item.Show();
                        Application.DoEvents();
                        Campo<Navegacao>(item, "navGeral").FazNovo();
                        Application.DoEvents();
                        Assert.False(Campo<Control>(item, "txtPreco").Enabled, string.Join(", ", mensagens));
                        Assert.True(Campo<Control>(item, "txtLinhaDescritivo1").Enabled);
                    }
                    using (var tara = new Alnolor.MGV7.Formularios.Comuns.Tara.frCadTara())
                    {
                        tara.Show();
                        Application.DoEvents();
                        Assert.False(Campo<Control>(Campo<Navegacao>(tara, "navGeral"), "btnIncluir").Enabled);
                    }
                }
            }
            finally
            {
                CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = false;
            }
        }
    }
}
