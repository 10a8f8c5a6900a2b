using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>O assistente do LMP (025): "Nova licença (cloud)" abre o login, que manda e-mail e senha ao portal, que aqui recusa.</summary>
    [Collection("LMP")]
    public class LoginFormTests
    {
        private static T Campo<T>(object form, string nome)
        {
            return (T)form.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void NovaLicencaCloudAbreOLoginEOPortalRecusa()
        {
            string mensagem = null;
            bool autenticado = true;
            Thread janela = new Thread(() =>
            {
                ChatControlTests.ContinuacoesNaThreadDaJanela();
                using (LoginForm form = new LoginForm())
                using (System.Windows.Forms.Timer passos = new System.Windows.Forms.Timer { Interval = 300 })
                {
                    DateTime limite = DateTime.Now.AddSeconds(60);
                    int passo = 0;
                    LoginForm2 login = null;
                    passos.Tick += (s, e) =>
                    {
                        var assistente = Campo<Alnolor.Componentes.Wizard.WizardControl>(form, "WizardSteps");
                        Form aviso = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                        if (DateTime.Now > limite)
                            passo = 9;
                        if (passo == 0)
                        {
                            // Start page → options page → "nova licença" → Avançar, as the user clicks.
                            assistente.NextButton.PerformClick();
                            Campo<RadioButton>(form, "rbNewLicence").Checked = true;
                            passo = 1;
                            // The login is modal: it runs outside this tick, whose timer waits for it to end.
                            form.BeginInvoke((Action)(() => assistente.NextButton.PerformClick()));
                        }
                        else if (passo == 1 && (login = Application.OpenForms.OfType<LoginForm2>().FirstOrDefault()) != null)
                        {
                            Campo<TextBox>(login, "txtEmail").Text = "usuario@empresa.com.br";
                            Campo<TextBox>(login, "txtSenha").Text = "segredo";
                            passo = 2;
                            Campo<Button>(login, "btnAutenticar").PerformClick();
                        }
                        else if (passo == 2 && aviso != null)
                        {
                            mensagem = Campo<string>(aviso, "msgbox_text");
                            aviso.Close();
                            passo = 9;
                        }
                        else if (passo == 9)
                        {
                            if (login != null)
                            {
                                autenticado = login.IsAuthenticated();
                                login.Close();
                            }
                            passo = 10;
                        }
                        else if (passo == 10)
                        {
                            passos.Stop();
                            form.Close();
                        }
                    };
                    passos.Start();
                    Application.Run(form);
                }
            });
            janela.SetApartmentState(ApartmentState.STA);
            janela.IsBackground = true;
            janela.Start();
            Assert.True(janela.Join(TimeSpan.FromSeconds(90)), "the wizard did not finish");
            Assert.StartsWith("Erro ao Salvar Email", mensagem);
            Assert.False(autenticado);
        }
    }
}
