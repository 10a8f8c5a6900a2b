using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv;
using Xunit;

namespace Tests
{
    /// <summary>The start of 027 (Program.Main in central mode) from a machine with nothing configured to its main window.</summary>
    [Collection("047")]
    public class InicioCentralTests
    {
        private static T Controle<T>(Form janela, string nome) where T : Control
        {
            return (T)Janelas.Campo(janela, nome);
        }

        /// <summary>A click posted to the window's loop, as a user's: the dialog it opens runs its own loop, where the timer goes on.</summary>
        private static void Clica(Form janela, string botao)
        {
            janela.BeginInvoke((MethodInvoker)Controle<Button>(janela, botao).PerformClick);
        }

        /// <summary>
        /// As the README's user, on the SQL Server stand-in under the homologation server's name: the connection screen's
        /// database dialog makes a new central database with the program's script, "Salvar" writes LOJAS.LST, the first-time
        /// wizard opens with its steps enabled, ADMING logs in with ADMING, and frPrincipal's Load runs to its end (the licence
        /// timer is the last thing it starts). Message boxes (the suggested server, the missing InsereBinToBD) are closed.
        /// </summary>
        [Fact]
        public void SemConfiguracao_ChegaAoFrPrincipalPelaConexaoAssistenteELogin()
        {
            string lojas = Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST");
            File.Delete(lojas);
            LacoDoPrograma.SemConexoes();
            var janelas = new List<string>();
            bool esgotado = false, configurou = false, salvou = false, saiu = false, passosHabilitados = false, carregou = false;
            string central = null;
            using (var servidor = new ServidorSqlSubstituto())
            using (var relogio = new Timer { Interval = 200 })
            {
                string porta = new SqlConnectionStringBuilder(servidor.StringConexao("master")).DataSource.Split(',')[1];
                var tempo = System.Diagnostics.Stopwatch.StartNew();
                relogio.Tick += (s, e) =>
                {
                    // a start that stops on the way closes its windows instead of hanging the run (under Mono an
                    // exception thrown here goes to the program's thread-exception handler and ends no loop)
                    if (tempo.Elapsed.TotalMinutes > 4)
                    {
                        esgotado = true;
                        foreach (Form janela in Application.OpenForms.Cast<Form>().Reverse().ToList())
                            janela.Close();
                        return;
                    }
                    // the window on top, as a user sees it
                    Form aberta = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Enabled);
                    if (aberta == null || !aberta.IsHandleCreated)
                        return;
                    string nome = aberta.GetType().Name;
                    if (janelas.LastOrDefault() != nome)
                        janelas.Add(nome);
                    switch (nome)
                    {
                        case "frSplash":
                        case "frMainUpdate":
                        case "frGauge":
                            break;
                        case "frCfgConexaoCentral":
                            if (!configurou)
                                Clica(aberta, "btnConfigDb");
                            else if (!salvou && Controle<Label>(aberta, "lblDescServidor").Text.EndsWith("," + porta))
                            {
                                // the central this run's dialog made (an earlier start's stays on the screen until then)
                                Clica(aberta, "btnSalvar");
                                salvou = true;
                            }
                            configurou = true;
                            break;
                        case "FrmConfiguracaoBanco":
                            Controle<ComboBox>(aberta, "cbServidores").Text = @"127.0.0.1\srvhomolog.example," + porta;
                            Controle<TextBox>(aberta, "txtLogin").Text = "sa";
                            Controle<TextBox>(aberta, "txtSenha").Text = "Teste047";
                            // the program's script beside it: Application.StartupPath is the test host's folder here
                            aberta.GetType().GetProperty("ScriptCriacao").SetValue(aberta, Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "Scripts", "MGV6_Central.SQL"));
                            // entering the list loads it; its last entry makes a new database
                            var bancos = Controle<ComboBox>(aberta, "cbBancos");
                            aberta.ActiveControl = bancos;
                            bancos.SelectedIndex = bancos.Items.Count - 1;
                            Clica(aberta, "btnOK");
                            break;
                        case "frWizardConfiguracao":
                            if (saiu)
                                break;
                            // its steps' configure buttons, on the pages not shown yet
                            var passos = aberta.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(c => c.FieldType == typeof(ucBotaoWizard)).Select(c => (ucBotaoWizard)c.GetValue(aberta)).ToList();
                            passosHabilitados = passos.Count > 0 && passos.All(b => b.Enabled && !b.Configurado);
                            var assistente = (Alnolor.Componentes.Wizard.WizardControl)aberta.GetType().GetField("wizardControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aberta);
                            aberta.BeginInvoke((MethodInvoker)assistente.CancelButton.PerformClick);
                            saiu = true;
                            break;
                        case "frLogin":
                            Controle<TextBox>(aberta, "txtLogin").Text = "ADMING";
                            Controle<TextBox>(aberta, "txtSenha").Text = "ADMING";
                            Clica(aberta, "btnOK");
                            break;
                        case "frPrincipal":
                            carregou = ((Timer)aberta.GetType().GetField("timerVerificaLicenca", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aberta)).Enabled;
                            central = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
                            aberta.Close();
                            break;
                        default:
                            // a message: its default button (OK, or Yes to leave the wizard)
                            var padrao = aberta.AcceptButton as Button ?? aberta.Controls.OfType<Button>().FirstOrDefault();
                            if (padrao != null)
                                aberta.BeginInvoke((MethodInvoker)padrao.PerformClick);
                            else
                                aberta.Close();
                            break;
                    }
                };
                relogio.Start();
                try
                {
                    LacoDoPrograma.NestaThread();
                    typeof(MGV7Central.frPrincipal).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "CENTRAL" } });
                }
                finally
                {
                    relogio.Stop();
                    InformacoesMGV.ModoCentral = false;
                    ControleConexoesBancos.Objeto.GerarExcecaoSeFaltarBancoControlado = false;
                    File.Delete(lojas);
                }
                // the script's accented column names (EIM_LINHAS_CONCLUÍDAS) are kept in the central it made
                using (var conexao = new SqlConnection(central))
                {
                    conexao.Open();
                    Assert.Equal(0, Convert.ToInt32(new SqlCommand("SELECT COUNT(EIM_LINHAS_CONCLUÍDAS) FROM tbEstadoImportacao", conexao).ExecuteScalar()));
                }
            }

            Assert.False(esgotado, string.Join(", ", janelas));
            Assert.Equal(new[] { "frSplash", "frCfgConexaoCentral", "FrmConfiguracaoBanco", "frMainUpdate", "frWizardConfiguracao", "frLogin", "frPrincipal" },
                janelas.Where(j => j != "MessageBoxForm" && j != "frGauge").Distinct());
            Assert.True(passosHabilitados);
            Assert.True(carregou);
            Assert.Equal("ADMING", InformacoesMGV.UsuarioLogado);
        }
    }
}
