/*
 * Starts the desktop application and keeps it running through repeated user sessions. Main
 * configures WinForms, exception logging and database-access checks, loads startup state from the
 * command-line arguments, and then shows a splash screen. A setup wizard may run next. After that,
 * a loop alternates between a login dialog, shown only when a store change is detected, and one of
 * two main windows. The static solicitadoTrocarUsuario flag links those steps: the main window
 * sets it when the user asks to switch user, which keeps the loop going, and the login dialog can
 * clear it to end the loop.
 */
using System;
using Alnolor.MGV7.Comuns.Utils;
using Prix.Comuns.Services;
using Alnolor.MGV7.Formularios;
using Alnolor.MGV7.Formularios.Acesso;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv;
using PainelControle;
using FenleLor.Comuns.ClientesApi;
using Alnolor.MGV7.Formularios.AssistenteBackoffice;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.DesenvolvimentoGrupo.Modulos.Comum.Extensions;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using System.Threading;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.Componentes.ApiPrixEstoque;
using Alnolor.Componentes;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Persistencia.Dados;
using FenleLor.ClientsApi.ServiceIntegration.Model.Enums;
using FenleLor.ClientsApi.ServiceIntegration.Model;

namespace MGV7Central
{
    static class Program
    {
        /// <summary>
        /// Set from the main window's TrocarUsuario result and read by Main after a cancelled
        /// login. True means the loop goes on even if the login was cancelled.
        /// </summary>
        private static bool solicitadoTrocarUsuario;

        private static void VerificaSeExecutaWizard()
        {
            // Runs only in setup mode and only while RodouWizard is still false.
            if (InformacoesMGV.ModoSetup && !InformacoesMGV.RodouWizard)
            {
                Cursor.Current = Cursors.WaitCursor;
                frWizardConfiguracao frWizard;

                if (InformacoesMGV.ModoCentralLoja)
                    frWizard = new frWizardConfiguracao(TipoAppEnum.Loja);
                else
                    frWizard = new frWizardConfiguracao(TipoAppEnum.Desenvolvimento);

                frWizard.ShowDialog();
                // Set after the dialog closes, however it was closed, so a cancelled wizard also
                // counts as having run.
                InformacoesMGV.RodouWizard = true;
            }
        }

        private static bool ExecutaSplash()
        {
            bool carregou = false;
            using (var frSplash = new frSplash())
            {
                frSplash.ShowDialog();
                // Startup continues only when the connection is valid and no update is pending. A
                // valid connection that still needs an update returns false.
                carregou = frSplash.ConexaoValida && !frSplash.DeveAtualizar;
            }

            return carregou;
        }

        private static DialogResult ExecutaLogin()
        {
            DialogResult retorno = DialogResult.None;
            using (var frLogin = new frLogin())
            {
                // Any result other than OK or Cancel, such as Retry, reopens the same login form
                // instance.
                do
                {
                    retorno = frLogin.ShowDialog();
                    if (retorno == DialogResult.Retry && frLogin.NecessitaTrocarSenha)
                    {
                        // A password change turns Retry into Cancel and clears the user-switch
                        // flag, so Main stops the application instead of reopening the main
                        // window.
                        solicitadoTrocarUsuario = false;
                        retorno = DialogResult.Cancel;
                    }
                } while (retorno != DialogResult.OK && retorno != DialogResult.Cancel);
            }

            return retorno;
        }

        private static void InitializeChromium()
        {
            try
            {
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, "Program.cs", nameof(InitializeChromium), InformacoesMGV.CodigoUsuarioCorrente, Funcoes.TrataErro(ex));
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Hooked before any form runs so UI-thread exceptions reach the logging handler.
                Application.ThreadException += ApplicationThreadException;

                // garante que, para a instância corrente, uma exceção será disparada caso seja feita um acesso a um banco controlado
                // ex.: feita uma leitura em uma conexão MSSQL sendo que não existe o banço de dados
                ControleConexoesBancos.Objeto.GerarExcecaoSeFaltarBancoControlado = true;
                Logger.VersaoApp = "7.2.11";
                Logger.RealizaLimpezaLogsAoLogar = false;
                Logger.NomeAplicacao = "MGV7";

                Funcoes.AssociaTraducaoLogger();

                InformacoesMGV.DefineInformacoesMGV(args);

                // Verifica se está instalado o SQL SERVER
                FuncoesFormularios.VerificaSeInstalaSQL();

                // When the single-instance setting is off, the check is skipped. When it is on,
                // startup continues only if UnicaInstancia(true) returns true.
                if (!MgvIni.MGV_ApenasUmaInstanciaRodando || Funcoes.UnicaInstancia(true))
                {
                    if (ExecutaSplash())
                    {
                        VerificaSeExecutaWizard();
                        Cursor.Current = Cursors.Default;

                        bool bExecuta = true;
                        do
                        {
                            bool trocaDeLoja = LojaNegocio.VerificaTrocarLoja();

                            if (trocaDeLoja)
                            {
                                var res = ExecutaLogin();
                                // A cancel ends the loop only if no user switch is pending. After
                                // a switch request, a cancelled login falls through and the main
                                // window opens again.
                                if (res == DialogResult.Cancel && !solicitadoTrocarUsuario)
                                    bExecuta = false;
                            }

                            if (bExecuta)
                            {
                                solicitadoTrocarUsuario = AbreTelaPrincipal();
                                // Closing the main window without asking to switch user ends the
                                // loop and therefore the application.
                                if (!solicitadoTrocarUsuario)
                                    bExecuta = false;
                            }
                        } while (bExecuta);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, "Program.cs", MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, Funcoes.TrataErro(ex));
                // A new Form is passed as the owner because the error may come before any main
                // window exists.
                CustomMessageBox.Erro(new Form(), Funcoes.TrataErro(ex));
            }
        }

        private static bool AbreTelaPrincipal()
        {
            bool result = false;
            // The control panel branch leaves result false, so closing it always ends Main's loop.
            if (InformacoesMGV.AbrePainelDeControle)
            {
                using (var fr = new PainelControle.frPrincipal())
                {
                    Application.Run(fr);
                }
            }
            else
            {
                using (var fr = new MGV7Central.frPrincipal())
                {
                    Application.Run(fr);
                    // Read inside the using block, while the closed form is still in scope and
                    // before it is disposed.
                    result = fr.TrocarUsuario;
                }
            }

            return result;
        }

        #region - Tratamento de Exceção -

        static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Only logs the exception. Because this handler is attached, WinForms does not show
            // its default exception dialog, and the message loop keeps running.
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e.Exception, "Program.cs", MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, string.Empty, false, false);
        }
        #endregion
    }
}
