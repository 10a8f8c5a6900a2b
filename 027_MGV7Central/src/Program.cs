/*
 * Runs the start-up sequence of a Windows Forms program. It sets up visual styles, a handler for
 * UI-thread exceptions and the logger, then reads start-up data from the arguments. A
 * single-instance check runs only when the setting asks for it. The rest of start-up runs only if
 * the splash reports a valid connection and no pending update: a one-time setup wizard may open,
 * then a loop shows login and the main window again for as long as a user switch is requested. The
 * static flag carries that request between the loop and the login method. Any exception during
 * start-up is logged and shown as an error box.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using PainelControle;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios;
using Alnolor.MGV7.Formularios.Acesso;
using Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;

using Alnolor.Componentes.Logger;

namespace MGV7Central
{
    static class Program
    {
        /// <summary>
        /// Set from the main window's result and read by the loop in Main. A cancelled login ends
        /// the program only while this is false. ExecutaLogin clears it when a password change is
        /// needed.
        /// </summary>
        private static bool solicitadoTrocarUsuario;

        private static void VerificaSeExecutaWizard()
        {
            if (InformacoesMGV.ModoSetup && !InformacoesMGV.RodouWizard)
            {
                Cursor.Current = Cursors.WaitCursor;

                frWizardConfiguracao frWizardConfiguracao;
                if (InformacoesMGV.ModoCentralLoja)
                {
                    frWizardConfiguracao = new frWizardConfiguracao(TipoAppEnum.Central);
                }
                else
                {
                    frWizardConfiguracao = new frWizardConfiguracao(TipoAppEnum.Agente);
                }
                frWizardConfiguracao.ShowDialog();
                frWizardConfiguracao.Dispose();

                // Marks the wizard as run, so the condition above fails on later calls.
                InformacoesMGV.RodouWizard = true;
            }
        }

        private static bool ExecutaSplash()
        {
            bool retorno = false;

            using (frSplash frSplash = new frSplash())
            {
                frSplash.ShowDialog();

                // True only for a valid connection with no update needed. Otherwise Main skips the
                // whole login and main-window loop and returns.
                if (frSplash.ConexaoValida && !frSplash.DeveAtualizar)
                    retorno = true;
            }

            return retorno;
        }

        private static DialogResult ExecutaLogin()
        {
            DialogResult dialogResult = DialogResult.None;

            using (frLogin frLogin = new frLogin())
            {
                // Reopens the form on any result other than OK or Cancel. For example, Retry
                // without a needed password change shows the login again.
                do
                {
                    dialogResult = frLogin.ShowDialog();

                    // Retry with a password change is turned into Cancel, and the flag is cleared
                    // so Main ends its loop.
                    if (dialogResult == DialogResult.Retry && frLogin.NecessitaTrocarSenha)
                    {
                        solicitadoTrocarUsuario = false;
                        dialogResult = DialogResult.Cancel;
                    }
                }
                while (dialogResult != DialogResult.OK && dialogResult != DialogResult.Cancel);
            }

            return dialogResult;
        }

        [STAThread]
        private static void Main(string[] args)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.ThreadException += ApplicationThreadException;

                Alnolor.Componentes.ControleConexoesBancos.Objeto.GerarExcecaoSeFaltarBancoControlado = true;
                
                Logger.VersaoApp = "7.5.21";
                Logger.RealizaLimpezaLogsAoLogar = false;
                Logger.NomeAplicacao = "MGV7";

                Funcoes.AssociaTraducaoLogger();

                InformacoesMGV.DefineInformacoesMGV(args);

                FuncoesFormularios.VerificaSeInstalaSQL();

                // Short-circuit: UnicaInstancia is called only when the setting requires a single
                // instance.
                if (!MgvIni.MGV_ApenasUmaInstanciaRodando || Funcoes.UnicaInstancia(true))
                {
                    if (ExecutaSplash())
                    {
                        VerificaSeExecutaWizard();

                        Cursor.Current = Cursors.Default;

                        Boolean loopAberturaTelaPrincipal = true;
                        do
                        {
                            // When this returns false, login is skipped and the main window opens
                            // directly.
                            if (LojaNegocio.VerificaTrocarLoja())
                            {
                                // After the main window has asked for a user switch, the flag is
                                // true, so cancelling this login still reopens the main window. On
                                // the first pass the flag is false, and Cancel ends the program.
                                if (ExecutaLogin() == DialogResult.Cancel && !solicitadoTrocarUsuario)
                                {
                                    loopAberturaTelaPrincipal = false;
                                }
                            }

                            if (loopAberturaTelaPrincipal)
                            {
                                solicitadoTrocarUsuario = AbreTelaPrincipal();
                                if (!solicitadoTrocarUsuario)
                                {
                                    loopAberturaTelaPrincipal = false;
                                }
                            }
                        }
                        while (loopAberturaTelaPrincipal);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, "Program.cs", MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, Funcoes.TrataErro(ex));
                CustomMessageBox.Erro(new Form(), Funcoes.TrataErro(ex));
            }
        }

        private static bool AbreTelaPrincipal()
        {
            bool retorno = false;

            // This branch always returns false, so the loop in Main ends once the panel closes.
            if (InformacoesMGV.AbrePainelDeControle)
            {
                using (PainelControle.frPrincipal f = new PainelControle.frPrincipal())
                {
                    Application.Run(f);
                }
            }
            else
            {
                using (frPrincipal f = new frPrincipal())
                {
                    Application.Run(f);

                    // Read after Run returns but before the using block disposes the form.
                    retorno = f.TrocarUsuario;
                }
            }

            return retorno;
        }

        static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Only logs the exception, with empty text. Attaching this handler replaces the
            // default Windows Forms error dialog for UI-thread exceptions.
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e.Exception, "Program.cs", MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, string.Empty, false, false);
        }
    }
}
