/*
 * Starts the Windows Forms control panel and picks one of three paths from the command-line
 * arguments that InformacoesMGV.DefineInformacoesMGV records: a pre-update version test, an
 * uninstall log entry, or the normal interactive session. The interactive path runs only when
 * Funcoes.UnicaInstancia(true) allows it. It shows the splash screen, may run the setup wizard,
 * then alternates login and main window until the user leaves or cancels. InformacoesMGV is the
 * static state that every step reads and some steps change, such as RodouWizard and
 * AutenticacaoAutomatica. Exceptions raised in Main are logged and shown to the user, while
 * unhandled UI-thread exceptions are only logged.
 */
using Alnolor.MGV7.Negocio.Persistencia;
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Formularios.Acesso;
using Alnolor.MGV7.Formularios;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv;
using Alnolor.Componentes.Logger;
using System.Threading;

namespace PainelControle
{
    static class Program
    {
        /// <summary>
        /// Executa o Splash
        /// </summary>
        /// <returns></returns>
        private static Boolean ExecutaSplash()
        {
            // Starts false, so the method returns true only when the splash dialog reports a valid
            // connection and no required update.
            Boolean retorno = false;
            using (frSplash splash = new frSplash())
            {
                splash.ShowDialog();
                retorno = splash.ConexaoValida && (!splash.DeveAtualizar);
            }

            return retorno;
        }

        /// <summary>
        /// Verifica se deve executar wizard.
        /// </summary>
        private static void VerificaSeExecutaWizard()
        {
            // Runs only in setup mode and only while RodouWizard is false. Setting it to true at
            // the end makes any later call a no-op.
            if (InformacoesMGV.ModoSetup && (!InformacoesMGV.RodouWizard))
            {
                Cursor.Current = Cursors.WaitCursor;

                frWizardConfiguracao frWizard = default(frWizardConfiguracao);

                // Central-store mode gets the Central wizard. Every other mode falls through to
                // the Caixa wizard.
                if (InformacoesMGV.ModoCentralLoja)
                {
                    frWizard = new frWizardConfiguracao(TipoAppEnum.Central);
                }
                else
                {
                    frWizard = new frWizardConfiguracao(TipoAppEnum.Caixa);
                }

                frWizard.ShowDialog();
                // Disposed by hand instead of with a using block, so an exception thrown by
                // ShowDialog would skip this Dispose and also leave RodouWizard unset.
                frWizard.Dispose();

                InformacoesMGV.RodouWizard = true;
            }
        }

        /// <summary>
        /// Executa o Login
        /// </summary>
        /// <returns></returns>
        private static DialogResult ExecutaLogin()
        {
            // Stays None when automatic authentication succeeds. None is not Cancel, so Main goes
            // on to open the main window without showing a login form.
            DialogResult retorno = DialogResult.None;

            if (InformacoesMGV.AutenticacaoAutomatica)
            {
                // With no stored user and password, automatic login is kept only when access
                // control is switched off. Otherwise the flag is cleared and the login form is
                // shown below.
                if (InformacoesMGV.UsuarioLogin.Trim() == string.Empty && InformacoesMGV.SenhaLogin.Trim() == string.Empty)
                {
                    AcessoSistemaNegocio negocioAcesso = new AcessoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());

                    //{420598} Verifica se a opção de desativar o controle de acesso está ativa.
                    if (!negocioAcesso.ControleAcessoDesativado())
                    {
                        InformacoesMGV.AutenticacaoAutomatica = false;
                    }
                }
                else
                {
                    AcessoSistemaNegocio negocioAcesso = new AcessoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());

                    // The user is looked up first because VerificaSenha takes the stored user
                    // record along with the login and password.
                    UsuarioTO usuario = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz()).ConsultaUsuarioPorLogin(InformacoesMGV.UsuarioLogin);
                    // If the password check fails, AutenticacaoAutomatica is cleared, so the login
                    // form is shown.
                    if (negocioAcesso.VerificaSenha(InformacoesMGV.UsuarioLogin, InformacoesMGV.SenhaLogin, usuario))
                    {
                        // On success the user's access rights are set here, since no login form
                        // will run to set them.
                        negocioAcesso.DefiniAcessoUsuario(InformacoesMGV.UsuarioLogin);
                    }
                    else
                    {
                        InformacoesMGV.AutenticacaoAutomatica = false;
                    }
                }
            }

            // Checked again after the block above, which may have cleared the flag, so failed or
            // unavailable automatic login falls through to the form.
            if (!InformacoesMGV.AutenticacaoAutomatica)
            {
                using (frLogin frLogin = new frLogin())
                {
                    // The same form instance is shown again until it closes with OK or Cancel. Any
                    // other result, such as Abort or Retry, reopens it.
                    do
                    {
                        retorno = frLogin.ShowDialog();
                    } while ((retorno != DialogResult.OK) && (retorno != DialogResult.Cancel));
                }
            }

            return retorno;
        }

        /// <summary>
        /// Application.Run blocks until the main window closes. The result tells Main whether the
        /// user asked to switch store, which is the only case that keeps the session loop running.
        /// </summary>
        private static Boolean AbreTelaPrincipal()
        {
            Boolean retorno = false;

            using (frPrincipal frm = new frPrincipal())
            {
                Application.Run(frm);

                retorno = frm.TrocarLoja;
            }

            return retorno;
        }

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                //Para otimizar o sistema WinForms.
                Application.EnableVisualStyles();
                // Must run before any window is created, because WinForms rejects this call once a
                // control exists.
                Application.SetCompatibleTextRenderingDefault(false);

                //Para Tratar todos os erros nao tratados que possam vir a ocorrer no sistema.
                Application.ThreadException += new ThreadExceptionEventHandler(ApplicationThreadException);

                //Para Gerar excecao caso falte algum banco. Necessário para instalar com wizard bancario
                Alnolor.Componentes.ControleConexoesBancos.Objeto.GerarExcecaoSeFaltarBancoControlado = true;

                //Para gravar informacoes em uma classe estatica serializavel.
                InformacoesMGV.DefineInformacoesMGV(args);

                //Para exibir a mensagem de erro caso a aplicacao esteja sendo carregada sem passar a senha.
                if (InformacoesMGV.TentativaDePassarSenhaExpirada)
                {
                    // Thrown inside the try, so it reaches the catch below and is logged and shown
                    // like any other startup error.
                    throw new Exception("Tentativa de uso do painel de controle, quando autenticado, sem passar senha.");
                }

                //Atribui o numero da versao do aplicativo.
                Logger.VersaoApp = "7.5.21";

                //Atribui o nome do aplicativo.
                Logger.NomeAplicacao = "PainelControle";


                // Runs after the logger's name and version are set, so later log entries carry
                // them.
                Funcoes.AssociaTraducaoLogger();

                // Version-test mode skips the single-instance check and all UI apart from error
                // messages, and uninstall mode only appends a line to a log file.
                if (InformacoesMGV.ModoTesteDeVersao)
                {
                    EfetuaTestesDeVersao();
                }
                else
                {
                    if (InformacoesMGV.ModoUninstall)
                    {
                        EfetuaUninstall();
                    }
                    else
                    {

                        if (Funcoes.UnicaInstancia(true))
                        {
                           
                            // A false result, meaning no valid connection or a pending update,
                            // ends Main without a login or main window.
                            bool executouSplash = ExecutaSplash();


                            if (executouSplash)
                            {
                                VerificaSeExecutaWizard();


                                Cursor.Current = Cursors.Default;

                                // executouURLPrincipal records whether the last main window closed
                                // with a store-switch request. It decides what a cancelled login
                                // means.
                                Boolean executaContinuamente = true;
                                Boolean executouURLPrincipal = false;

                                do
                                {
                                    // Example: on the first pass executouURLPrincipal is false, so
                                    // cancelling login ends the program. After the user switches
                                    // store in the main window it is true, so cancelling the new
                                    // login still reopens the main window.
                                    if (LojaNegocio.VerificaTrocarLoja())
                                    {
                                        DialogResult resultado = ExecutaLogin();
                                        if ((resultado == DialogResult.Cancel) && (!executouURLPrincipal))
                                        {
                                            executaContinuamente = false;
                                        }
                                    }

                                    if (executaContinuamente)
                                    {
                                        // The loop exits when a main window closes without a
                                        // store-switch request, or when the first login is
                                        // cancelled.
                                        executouURLPrincipal = AbreTelaPrincipal();

                                        if (!executouURLPrincipal)
                                        {
                                            executaContinuamente = false;
                                        }
                                    }
                                } while (executaContinuamente);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                /*Para gravar o erro no banco de dados.*/
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro /*Categoria*/,
                    ex, "Program.cs", System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, Funcoes.TrataErro(ex));

                /*Para exibir a msg ao usuario.*/
                Alnolor.MGV7.Formularios.Controles.CustomMessageBox.Erro(new Form(), Funcoes.TrataErro(ex));
            }
        }

        
        private static void EfetuaUninstall()
        {
            try
            {
                // Errors are ignored, so a failed log write never stops the uninstall path.
                System.IO.File.AppendAllText("C:\\LogUninstall.txt", "MGV 7 removido em " + DateTime.Now.ToString() + Environment.NewLine);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Efetua verificacao de testes de versao.
        /// </summary>
        private static void EfetuaTestesDeVersao()
        {
            // Computed outside the try so the catch below can use it to place the error log.
            String mgvDir = Alnolor.Componentes.Metodos.IncluiBarra(ProgramDataHelper.GetMGV7ProgramDataPath());

            try
            {
                string traducaoFilePath = Funcoes.GetTraducaoXMLPath();

                Alnolor.Componentes.Traducao traducao = new Alnolor.Componentes.Traducao();
                // An empty DataSet is assigned first, so a missing translation file leaves the
                // texts empty instead of null.
                traducao.DataSetTextoIdioma = new DataSet();

                if (System.IO.File.Exists(traducaoFilePath))
                {
                    traducao.DataSetTextoIdioma.ReadXml(traducaoFilePath);
                    traducao.Idioma = Funcoes.GetCodigoIdiomaInstalacao(Funcoes.GetLanguageMGV7());
                }

                // Each check below that fails calls ExibeMsg and returns, so the first failing
                // condition is the only message shown.
                if (Funcoes.VerificaSeProcessoEstaRodando("MGV7CENTRAL.EXE", false))
                {
                    ExibeMsg(traducao.PegaTexto("116511", "O MGV 7 está em execução.  Feche o MGV 7 {0} e tente atualizar novamente."), mgvDir);
                    return;
                }

                // The installed MGVOperationService must match ModoCentral. Either mismatch stops
                // the update.
                if ((Funcoes.VerificaServicoInstalado("MGVOperationService")) && (!InformacoesMGV.ModoCentral))
                {
                    ExibeMsg(traducao.PegaTexto("116512", "Este update não é para o MGV 7. Não será possível continuar o update."), mgvDir);
                    return;
                }

                if ((!Funcoes.VerificaServicoInstalado("MGVOperationService")) && (InformacoesMGV.ModoCentral))
                {
                    ExibeMsg(traducao.PegaTexto("116513", "Este update é para o MGV 7. Não será possível continuar o update."), mgvDir);
                    return;
                }

                // Only the case where none of the three services is installed counts as not
                // installed. Any one of them present passes.
                if ((!Funcoes.VerificaServicoInstalado("srvCargaRemota")) &&
                    (!Funcoes.VerificaServicoInstalado("srvControle")) &&
                    (!Funcoes.VerificaServicoInstalado("srvGerenciadorWeb")))
                {
                    ExibeMsg(traducao.PegaTexto("116514", "O MGV 7 não está instalado!  Não será possível continuar o update."), mgvDir);
                    return;
                }


                List<LojaTO> lojas = LojaNegocio.RetornaListaLojas(true);


                // Called with true. An empty list stops the update because no database version
                // could be read.
                if (lojas.Count == 0)
                {
                    ExibeMsg(traducao.PegaTexto("116515", "Não é possível aplicar a atualização pois não há lojas cadastradas."), mgvDir);
                    return;
                }

                // Stores whose version read throws are skipped by the inner catch. The break after
                // the comparison means only the first readable store is checked.
                foreach (LojaTO lj in lojas)
                {
                    try
                    {
                        string strVersaoBanco = Funcoes.VersaoBanco(lj.StringConexaoSenhaDesmascarada);
                        string strVersaoUpdate = InformacoesMGV.VersaoParaTestar;

                        // Versions are compared part by part when both can be parsed; otherwise dots
                        // are stripped and the remaining strings are compared as text. Only a
                        // database version greater than the update version stops the update.
                        string strVersaoBancoOrig = strVersaoBanco.Replace(".", "");
                        string strVersaoUpdateOrig = strVersaoUpdate.Replace(".", "");

                        Version versaoBanco;
                        Version versaoUpdate;
                        bool versaoBancoMaior;
                        if (Version.TryParse(strVersaoBanco, out versaoBanco) && Version.TryParse(strVersaoUpdate, out versaoUpdate))
                        {
                            // Example: "7.5.3" against "7.5.21" compares 3 with 21 field by field,
                            // so the database is not greater and the update goes on.
                            versaoBancoMaior = versaoBanco > versaoUpdate;
                        }
                        else
                        {
                            versaoBancoMaior = strVersaoBancoOrig.CompareTo(strVersaoUpdateOrig) > 0;
                        }

                        if (versaoBancoMaior)
                        {
                            ExibeMsg(String.Format(traducao.PegaTexto("116516", "A versão do MGV 7 instalada ({0}) é maior que a versão do update ({1}).  Não será possível continuar o update."), strVersaoBanco, strVersaoUpdate), mgvDir);
                        }
                        break;
                    }
                    catch { /*Para que se a loja nao estiver acessivel a um computador, ela seja ignorada.*/ }
                }
            }
            catch (Exception ex)
            {
                // Failures here are written to a text file under the LOG folder and not shown. No
                // ExibeMsg runs, so no stop-update file is written and the exit code is not set.
                System.IO.File.AppendAllText(mgvDir + "LOG\\ErroTestaVersao.txt", System.DateTime.Now.ToString() + " - " + ex.Message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Exibe mensagem
        /// </summary>
        /// <param name="msg">Mensagem</param>
        /// <param name="maindir">Diretorio inicial</param>
        public static void ExibeMsg(String msg, String maindir)
        {
            // Null owner, because in version-test mode no form has been created.
            Mensagem.Erro((Form)null, msg);
            // Writes a stop-update file into maindir before the exit code is set.
            Funcoes.GravaArquivoStopUpdate(maindir);
            // Main returns void, so setting ExitCode is what makes the process exit with 1.
            Environment.ExitCode = 1;
        }

        /// <summary>
        /// Trata erro não previsto
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Exceção</param>
        private static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            /*Para gravar o erro no banco de dados.*/
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro /*Categoria*/,
                e.Exception, "Program.cs", System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente,
                                   /*Descricao*/ string.Empty, false, false);
        }
    }
}
