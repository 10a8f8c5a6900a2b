/*
 * Static helpers the forms layer uses to switch stores, launch the separate control-panel
 * executable, open help pages and file or folder pickers, and run the application and database
 * update flow. Most methods read or write the shared static session in InformacoesMGV (logged
 * user, logged store, central mode), so what they do depends on the state that login has already
 * set. The update path runs in order: VerificaAtualizacaoAppEAtualiza detects that an application
 * update is needed and stops the monitor and services. FazAtualizacaoLoja then requests exit,
 * kills sibling processes, saves the connection settings through SalvaCFGBD_INI and starts the
 * updater. AtualizaBaseDeDados deletes CFGBD.INI from the same common folder when its update form
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Acesso;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using TipoConexaoEnum = Alnolor.Componentes.CheckBanco.TipoConexaoEnum;
using DataColumn = System.Data.DataColumn;
using DataRow = System.Data.DataRow;
using DataSet = System.Data.DataSet;
using DataTable = System.Data.DataTable;
using System.Reflection.Emit;
using System.Resources;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.Threading;
using System.Management;
using Alnolor.MGV7.Formularios.Comuns.UpdateBD;

namespace Alnolor.MGV7.Formularios
{
    /// <summary>
    /// Holds no fields of its own; all state it touches lives in InformacoesMGV, the translation
    /// singleton and the business classes.
    /// </summary>
    public static class FuncoesFormularios
    {
        
        /// <summary>
        /// Returns one of three outcomes. If access control is off for the target store, the
        /// session user is cleared and the store is switched without a login. Otherwise, when a
        /// current user code exists, that user's stored login and password are reused to
        /// authenticate against the new store. If no user code is set, it returns exibirLogin so
        /// the caller can show the login screen.
        /// </summary>
        public static TrocaLojaEnum EfetuaTrocaLoja(LojaTO loja)
        {
            TrocaLojaEnum trocou = TrocaLojaEnum.trocaNaoEfetuada;
            // Bound to the target store's code, so both the access-control check and the later
            // login run against the new store, not the current one.
            AcessoSistemaNegocio acessoSistema = new AcessoSistemaNegocio(loja.CodigoInt);
            //// nao precisa passar pelo login caso a politica de seguranca esteja desativada
            if (acessoSistema.ControleAcessoDesativado())
            {
                // With access control off, no user is tied to the session in the new store, so all
                // four user fields are reset together.
                InformacoesMGV.UsuarioLogin = null;
                InformacoesMGV.UsuarioLogado = null;
                InformacoesMGV.SenhaLogin = null;
                InformacoesMGV.CodigoUsuarioCorrente = null;

                // Marking the store and reloading the configured stores is the same two-step order
                // used in both branches that complete the switch.
                LojaNegocio.MarcaLojaSelecionada(loja);
                LojaNegocio.ObtemLojasConfiguradas("");
                trocou = TrocaLojaEnum.trocaEfetuada;
            }
            else {
                //// aproveita o usuario e senha da loja atual para logar na segunda loja
                if (InformacoesMGV.CodigoUsuarioCorrente != null)
                {
                    //// caso o codigo do usuario for preenchido, entao nao eh necessario fazer login novamente
                    UsuarioNegocio usuarioNegocio = new UsuarioNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    // The user is looked up in the store that is logged now, not the target, and
                    // its credentials are copied into the target's access object.
                    UsuarioTO usuario = usuarioNegocio.ConsultaUsuarioPorLogin(InformacoesMGV.UsuarioLogado);
                    acessoSistema.Login = usuario.Login;
                    acessoSistema.Senha = usuario.Senha;
                    try
                    {
                        // Any exception from this login attempt skips the marking below, so a
                        // failed authentication leaves the selected store unchanged.
                        acessoSistema.AcessoSistema();
                        LojaNegocio.MarcaLojaSelecionada(loja);
                        LojaNegocio.ObtemLojasConfiguradas("");
                        trocou = TrocaLojaEnum.trocaEfetuada;
                    }
                    catch 
                    {
                        // Alert 65 is shown and the result stays trocaNaoEfetuada.
                        Mensagem.Alerta(null, 65);
                    }
                }
                else {
                    // No user code means there are no credentials to reuse.
                    trocou = TrocaLojaEnum.exibirLogin;
                }
            }
            return trocou;
        }

        /// <summary>
        /// Starts the control-panel executable with arguments that depend on the mode and on the
        /// logged user, then refreshes cached settings once ExecutaPrograma returns. The
        /// notification control and the contingency thread are stopped around the launch, and each
        /// is restarted only if it was running before.
        /// </summary>
        public static void AbrePainelControle(TipoAppEnum modo)
        {
            // Read before the stop, so that the end of the method restarts notifications only if
            // they were active.
            bool ativouControleNotificacao = Alnolor.Componentes.Logger.Logger.ControleNotificacao.ControleNotificacaoAtivo;
            Alnolor.Componentes.Logger.Logger.ControleNotificacao.EncerraControleNotificao();
            
            string executavel = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\PainelControle.exe";
            // Built as space-separated tokens; for example, CentralEntidade with user op1 gives:
            // AUTENTICADO CENTRALLOJA USER="op1" SENHA=
            string parametros = "AUTENTICADO ";
            if (modo == TipoAppEnum.Central)
                parametros += "CENTRAL ";
            else if (modo == TipoAppEnum.CentralEntidade)
            {
                parametros += "CENTRALLOJA ";
                // Only in this mode is the logged store marked as selected before the launch.
                LojaNegocio.MarcaLojaSelecionada(InformacoesMGV.LojaLogada);
            }
            if (InformacoesMGV.UsuarioLogado != null)
            {
                UsuarioNegocio usuNegocio = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                UsuarioTO usu = usuNegocio.ConsultaUsuarioPorLogin(InformacoesMGV.UsuarioLogado);
                // The password read from the user record goes to the panel through the
                // environment, not the command line, so it can start already logged in with the
                // same user.
                parametros = parametros + "USER=\"" + InformacoesMGV.UsuarioLogado + "\" SENHA=";
                // The variable name comes from InformacoesMGV.VariavelAmbienteSenha; a child
                // process started from here inherits the current process environment.
                Environment.SetEnvironmentVariable(InformacoesMGV.VariavelAmbienteSenha, usu.Senha);
            }
            // Captured once, so the suspend and the later restart stay paired even if the state
            // changes while the panel runs.
            bool autoriza = AutorizaUsoEmContingenciaController.Instancia.EstadoAtual == 
                            AutorizaUsoEmContingenciaController.EnumEstadoThreadContingencia.Ativa;
            if (autoriza )
                AutorizaUsoEmContingenciaController.Instancia.Suspende();
            Metodos.ExecutaPrograma(executavel, parametros, true, true, true, ProcessWindowStyle.Normal);
            // Passing null removes the variable from this process's environment once the launch
            // call has returned.
            Environment.SetEnvironmentVariable(InformacoesMGV.VariavelAmbienteSenha, null);
            if (autoriza)
                AutorizaUsoEmContingenciaController.Instancia.Inicia();
            
            // Configuration is reloaded after the panel closes, so the cached mass and currency
            // units are replaced by what is stored now.
            using (ConfiguracaoSistemaNegocio csn = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                csn.CarregaConfiguracaoAtual();
                TraducaoAlnolor.ObtemInstancia().UnidadeMassa = csn.UnidadeMassa;
                TraducaoAlnolor.ObtemInstancia().UnidadeMonetaria = csn.UnidadeMonetaria;
            }
            LojaNegocio.ObtemLojasConfiguradas("");
            // The access list is rebuilt only when a login name is set.
            if (Metodos.NullAsString(InformacoesMGV.UsuarioLogado).Length > 0)
            {
                AcessoSistemaNegocio.RecarregaListaAcesso(InformacoesMGV.UsuarioLogado);            
            }

            if (ativouControleNotificacao)
            {
                // Restarted with the arguments 2, the store-or-head-office code and false.
                Alnolor.Componentes.Logger.Logger.ControleNotificacao.InicializaControleNotificao(2, InformacoesMGV.CodigoLojaOuMatriz(), false);
            }
        }

        /// <summary>
        /// Returns the chosen folder converted by GetUNCPath, or pastaDefault unchanged on cancel.
        /// On an exception it logs the error, shows a message and returns an empty string, so a
        /// caller cannot tell an error apart from a cancel whose default was empty.
        /// </summary>
        public static string PesquisaPasta(string pastaDefault)
        {
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();

                // A null or empty default leaves the dialog's own starting folder.
                if (!string.IsNullOrEmpty(pastaDefault)) fbd.SelectedPath = pastaDefault;

                if (fbd.ShowDialog() == DialogResult.OK)
                    return Metodos.GetUNCPath(fbd.SelectedPath);
                else
                    return pastaDefault;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, "FuncoesFormulario", MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                Mensagem.Erro(null, Funcoes.TrataErro(ex));
                return string.Empty;
            }
        }

        /// <summary>
        /// Searches the common data area recursively for files matching *alnolor.*.* (for example
        /// Alnolor.Componentes.dll, matched case-insensitively on Windows). Only when at least one
        /// file is found does it stop the monitor and services and delete them. Errors from the
        /// search or from the stopping are logged and are not shown to the user.
        /// </summary>
        public static void ApagaDllsAlnolor()
        {
            try
            {
                string[] dllsAlnolorGerais = Directory.GetFiles(InfoProduto.AreaSalvacaoDadosComum(), "*alnolor.*.*", SearchOption.AllDirectories);
                bool apagarDllsAlnolor = dllsAlnolorGerais.Length > 0;
                if (apagarDllsAlnolor)
                {
                    //// fecha o monitor e os servicos, para que mostre a tela de atualizacao da base de dados e/ou atualiza do app
                    Funcoes.FechaMonitor();
                    Funcoes.ParaTodosServicosMGV7(true);
                    // Fixed 2000 ms pause between stopping the processes and deleting the files
                    // they may still hold open.
                    Thread.Sleep(2000);

                    //// primeiro apaga todas as dlls, inclusive as que eh do monitor e do servico
                    foreach (string file in dllsAlnolorGerais)
                    {
                        // Each delete has its own try, so one locked file does not stop the
                        // remaining deletions.
                        try
                        {
                            File.Delete(file);
                        }
                        catch { /* nao faz nada */ }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, "FuncoesFormulario", MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        /// <summary>
        /// arquivoDefault is used as the initial directory and is returned unchanged on cancel. A
        /// chosen file is converted with GetUNCPath. filtro uses the usual "Description|*.ext"
        /// dialog format. There is no catch here, so exceptions reach the caller.
        /// </summary>
        public static string PesquisaArquivo(string arquivoDefault, string filtro)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = arquivoDefault;
            ofd.Filter = filtro;
            if (ofd.ShowDialog() == DialogResult.OK)
                return Metodos.GetUNCPath(ofd.FileName);
            else
                return arquivoDefault;
        }

        /// <summary>
        /// A page name gets ".html" appended and goes through the usual online or offline choice. A
        /// null or empty name always opens the installation PDF from the local help folder.
        /// </summary>
        public static void AbreHelpInstalacao(string pagina)
        {
            if (!string.IsNullOrEmpty(pagina))
                AbrePaginaHelp(pagina + ".html");
            else
                AbrePaginaHelp("Roteiro_Instalacao_Configuracao_MGV6.pdf", true);
        }

        /// <summary>
        /// Shows the modal SQL install form with a fixed instance name, and only when
        /// InformacoesMGV.InstalaSQL is set.
        /// </summary>
        public static void VerificaSeInstalaSQL()
        {
            if (InformacoesMGV.InstalaSQL)
            {
                frInstandoSQL formInst = new frInstandoSQL();
                formInst.Instancia = "SQL_MGV6";
                formInst.ShowDialog();
            }
        }

        /// <summary>
        /// retorna true se o framework 3.5/sp1 esta instalado ou se conseguiu instalar
        /// </summary>
        /// <returns></returns>
        public static bool VerificaSeHabilitaFrameWork()
        {
            // The dialog appears only when 3.5 SP1 is not detected and
            // Metodos.Windows8OuServer2012 is true; in every other case the method returns true
            // without any UI.
            if (!Metodos.DetectaVersaoFrameWork(FrameWorkVersionsEnum.FW_3p5_SP1)
                &&
                Metodos.Windows8OuServer2012())
            {
                // Texts are loaded from Traducao.XML in the common data area, in the installation
                // language. Each PegaTexto call passes a key together with a default text.
                string traducao = InfoProduto.AreaSalvacaoDadosComum() + @"\Traducao.XML";
                Traducao traduc = new Traducao();
                traduc.Idioma = Funcoes.GetCodigoIdiomaInstalacao(Funcoes.GetLanguageMGV7());
                traduc.DataSetTextoIdioma = new DataSet();
                // ReadXml throws if the file is missing or invalid, and that exception reaches the
                // caller.
                traduc.DataSetTextoIdioma.ReadXml(traducao);
                using (Alnolor.Componentes.AtivaNetFrameWork.frAtivaNetFrameWork frAtivaFrameWork = new Alnolor.Componentes.AtivaNetFrameWork.frAtivaNetFrameWork
                    (new Alnolor.Componentes.AtivaNetFrameWork.frAtivaNetFrameWork.TraducaoTela()
                    {
                        TituloDaTela = traduc.PegaTexto("114400", "Ativação de recurso do Windows"),
                        ConfiguadoComSucesso = traduc.PegaTexto(((int)114407).ToString(), "Configurado com sucesso!"),
                        DesejaVerOLog = traduc.PegaTexto("114401", "Deseja visualizar o log?"),
                        DismNaoEncontrado = traduc.PegaTexto("114402", "O programa para efetuar a ativação não foi encontrado no local: {0}"),
                        LogExecucaoDism = traduc.PegaTexto("114403", "Log de execução da ativação"),
                        LabelMensagemEspera = traduc.PegaTexto("114404", "Por favor aguarde, este processo pode levar vários minutos..."),
                        NaoFoiPossivelAtivarPeloMetodoIndicado = traduc.PegaTexto("114405", "Ocorreu um erro ao ativar o recurso pelo método indicado."),
                        LabelMsgNecessidadeAtivacao = traduc.PegaTexto("114406", "Atenção: para a utilização deste software neste sistema operacional é necessário ativar um recurso no Windows."),
                        LabelRecurso = traduc.PegaTexto("114408", "Recurso:"),
                        LabelNomeRecurso = traduc.PegaTexto("114409", ".NET Framework 3.5 (inclui .NET 2.0 e 3.0)"),
                        GroupboxTipoAtivacao = traduc.PegaTexto("114410", "Método de ativação"),
                        RadioPelaInternet = traduc.PegaTexto("114411", "Pela Internet"),
                        RadioPordisco = traduc.PegaTexto("114412", "Utilizando o disco de instalação do Windows"),
                        BtnAtivar = traduc.PegaTexto("114413", "Ativar"),
                        BtnCancelar = traduc.PegaTexto("114414", "Cancelar"),
                        MsgConfirmacaoRecursoNaoAtivado = traduc.PegaTexto("114415", "O recurso não foi ativado! Não será possível configurar o banco de dados sem este recurso! Confirma saída?"),
                    })) {
                    // The result is true only when the activation dialog closes with OK; cancel or
                    // failure yields false.
                    return frAtivaFrameWork.ShowDialog() == DialogResult.OK;
                }
            }
            return true;
        }

        /// <summary>
        /// Acts only when the check returns AtualizacaoApp; any other update type returns false and
        /// does nothing. A true result means FazAtualizacaoLoja has already requested
        /// Application.Exit and started the updater if it was found.
        /// </summary>
        public static bool VerificaAtualizacaoAppEAtualiza()
        {
            bool atualizou = false;
            //// faz verificacao para atualizar o app e/ou a base de dados
            if (MetodosBD.VerificaTipoAtualizacaoMGV("1.6.223", InformacoesMGV.ModoCentral, null) 
                == TipoDeAtualizacaoEnum.AtualizacaoApp)
            {
                atualizou = true;
                //// fecha o monitor e os servicos, para que mostre a tela de atualizacao da base de dados e/ou atualiza do app
                Funcoes.FechaMonitor();
                Funcoes.ParaTodosServicosMGV7(true);
                FazAtualizacaoLoja("1.6.223");
            }
            return atualizou;
        }

        /// <summary>
        /// Runs the update form for exactly one store, without forcing stores already up to date
        /// and with binaries inserted.
        /// </summary>
        public static void AtualizaBaseDeDados(LojaTO loja)
        {
            try
            {
                using (frMainUpdate formUpdate = new frMainUpdate())
                {
                    // Changes the process-wide current directory to the common data folder, and
                    // the change remains after the form closes.
                    Environment.CurrentDirectory = InfoProduto.AreaSalvacaoDadosComum();
                    formUpdate.ForcaAtualizacaoMesmoEmLojasAtualizadas = false;
                    formUpdate.InsereBinarios = true;
                    formUpdate.AtualizarApenas1Loja = true;
                    formUpdate.LojaParaAtualizar = loja;
                    formUpdate.ShowDialog();                    
                }
            }
            finally
            {
                // Runs in finally, so CFGBD.INI is removed even if the update form throws.
                ApagaCFGBD_INI(InfoProduto.AreaSalvacaoDadosComum());
            }
        }

        /// <summary>
        /// Requests application exit first, then kills any other process whose name matches one of
        /// four fixed executable names. It then saves the connection settings and starts the
        /// updater file found next to the executable.
        /// </summary>
        public static void FazAtualizacaoLoja(string versao)
        {
            // Application.Exit only asks the forms to close; the code below still runs in this
            // call.
            Application.Exit();

            Process currentProcess = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcesses();
            // The current process is skipped by Id; errors such as access denied or a process that
            // has already exited are swallowed per process.
            foreach (Process process in processes)
            {
                try
                {
                    if (currentProcess.Id != process.Id)
                    {
                        // ProcessName carries no extension, so the .EXE suffix is stripped before
                        // the case-insensitive comparison.
                        string monitor = Path.GetFileNameWithoutExtension("MGV6MONITOR.EXE".ToUpper());
                        if (process.ProcessName.ToUpper().Equals(monitor))
                        {
                            process.Kill();
                        }
                        else
                        {
                            string mgv6 = Path.GetFileNameWithoutExtension("MGV6.EXE".ToUpper());
                            if (process.ProcessName.ToUpper().Equals(mgv6))
                            {
                                process.Kill();
                            }
                            else
                            {
                                string mgv6central = Path.GetFileNameWithoutExtension("MGV6CENTRAL.EXE".ToUpper());
                                if (process.ProcessName.ToUpper().Equals(mgv6central))
                                {
                                    process.Kill();
                                }
                                else
                                {
                                    string painelControle = Path.GetFileNameWithoutExtension("PAINELCONTROLE.EXE".ToUpper());
                                    if (process.ProcessName.ToUpper().Equals(painelControle))
                                    {
                                        process.Kill();
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            FileInfo exe = new FileInfo(Application.ExecutablePath);

            // The constant is appended directly to StartupPath, so it has to carry its own leading
            // separator.
            string arquivoCFG = Application.StartupPath + ConstantesComuns.STR_MATC;
            if (File.Exists(arquivoCFG))
            {
                // Central and central-store modes save the central store's connection; otherwise
                // the logged store's connection is used, in both cases with the unmasked password.
                if (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja)
                {
                    SalvaCFGBD_INI(InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada, 
                        InfoProduto.AreaSalvacaoDadosComum(), InformacoesMGV.LojaCentral.TipoConexao);
                }
                else
                {
                    SalvaCFGBD_INI(InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada, 
                        InfoProduto.AreaSalvacaoDadosComum(), InformacoesMGV.LojaLogada.TipoConexao);
                }
                Debug.WriteLine("Executando " + arquivoCFG);
                // The updater receives this executable's file name, without a path, as its
                // argument.
                System.Diagnostics.Process.Start(arquivoCFG, exe.Name);
            }
            else
            {
                // When the updater is missing, only this message is shown; the processes were
                // already killed and exit was already requested.
                MessageBox.Show(arquivoCFG + " não encontrado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Initialises InfoBanco from the connection string and connection type, then saves it into
        /// pasta with the given flags.
        /// </summary>
        public static void SalvaCFGBD_INI(string ConnectionString, string pasta, TipoConexaoEnum tipoConexao)
        {
            InfoBanco ib = new InfoBanco();
            ib.InicializaSemBdSql(ConnectionString, false, tipoConexao);
            ib.Salva(pasta, true, false, true);
        }

        public static void ApagaCFGBD_INI(string pasta)
        {
            string arquivo = pasta + @"\CFGBD.INI";
            // A missing file is skipped, so calling this twice is harmless.
            if (File.Exists(arquivo)) File.Delete(arquivo);
        }

        public static void AbreHelp()
        {
            AbrePaginaHelp("help.html");
        }

        public static void AbreImageView(string imagemPath)
        {
            // The viewer is modal and is disposed as soon as it closes.
            using (frVisualizarImagem imageView = new frVisualizarImagem())
            {
                imageView.Imagem = imagemPath;
                imageView.ShowDialog();
            }
        }

        /// <summary>
        /// Opens online only when abrirOffLine is false and GetIsNetworkAvailable reports any
        /// network interface up, which does not prove internet access. Online, Portuguese opens the
        /// page directly, English goes through a Portuguese-to-English translation link, and any
        /// other language goes through a Portuguese-to-Spanish one.
        /// </summary>
        public static void AbrePaginaHelp(string pagina, bool abrirOffLine = false)
        {
            string endereco = string.Empty;

            bool abrir_internet = false; 

            if (!abrirOffLine)
            {
                if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                {
                    abrir_internet = true;
                }
            }

            if (abrir_internet)
            {
                if (TraducaoAlnolor.ObtemInstancia().IdiomaPadrao == (int)EnumIdioma.Portugues)
                    endereco = String.Format("http://www.help-portal.example/help/mgv6/v1_6_/Html_Pages/{0}", pagina);

                else if (TraducaoAlnolor.ObtemInstancia().IdiomaPadrao == (int)EnumIdioma.Ingles)
                    endereco = String.Format("http://translate.google.com/translate?sl=pt&tl=en&u=http://www.help-portal.example/help/mgv6/v1_6_/Html_Pages/{0}", pagina);

                else
                    endereco = String.Format("http://translate.google.com/translate?sl=pt&tl=es&u=http://www.help-portal.example/help/mgv6/v1_6_/Html_Pages/{0}", pagina);

                System.Diagnostics.Process.Start(endereco);
            }
            else
            {
                // The path mixes separators, for example <common>\Help/HTML_PAGES\help.html.
                endereco = String.Format(@"{0}\{1}\{2}", InfoProduto.AreaSalvacaoDadosComum(), "Help/HTML_PAGES", pagina);

                // On Windows 10 the file itself is passed as the program to run; other systems
                // hand the path to iexplore.exe as its argument.
                if (Funcoes.IsWindows10())
                    Metodos.ExecutaPrograma(endereco, "", false, true, true, System.Diagnostics.ProcessWindowStyle.Normal);
                else
                    Metodos.ExecutaPrograma("iexplore.exe", endereco, false, true, true, System.Diagnostics.ProcessWindowStyle.Normal);
            }
        }

        internal static void DesativaControleDeAcesso(LojaTO loja)
        {
            // Reads the security policy for the store-or-head-office code, switches
            // UtilizaControleAcesso off and saves it back.
            using (PoliticaSegurancaNegocio politicaSegurancaNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                PoliticaSegurancaTO politicaSeguranca = new PoliticaSegurancaTO();
                politicaSeguranca = politicaSegurancaNegocio.ConsultaPoliticaSeguranca();
                politicaSeguranca.UtilizaControleAcesso = false;
                politicaSegurancaNegocio.FPoliticaSegurancaTO = politicaSeguranca;
                politicaSegurancaNegocio.Salva();
            }
        }

        internal static void PreencheComboIdioma(ComboBox cbIdioma)
        {
            using (IdiomaNegocio idiomaNegocio = new IdiomaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                PreencheCombo(cbIdioma, idiomaNegocio.SelecionaTOs());
            }
        }

        /// <summary>
        /// Items must expose DescricaoTO and Codigo properties. The members are set before
        /// DataSource so the binding uses them.
        /// </summary>
        internal static void PreencheCombo(ComboBox combo, IEnumerable<AbstractTO> dataSource)
        {
            combo.DisplayMember = "DescricaoTO";
            combo.ValueMember = "Codigo";
            combo.DataSource = dataSource;
            // Binding selects the first item, so the index is reset to leave the combo empty.
            combo.SelectedIndex = -1;
        }

        /// <summary>
        /// Picks one of four tags from two choices, central mode and whether the configured
        /// language is Brazilian. It returns the cached translation with an empty default, and also
        /// hands the tag back through the out parameter.
        /// </summary>
        public static string RetornaTituloTelaPrincipal(out int tag)
        {
            if (InformacoesMGV.ModoCentral)
            {
                if (Funcoes.IdiomaConfiguradoEmBr())
                    tag = 118082;
                else
                    tag = 118083;
            }
            else
            {
                if (Funcoes.IdiomaConfiguradoEmBr())
                    tag = 874;
                else
                    tag = 800;
            }
            return TraducaoAlnolor.TraduzTagCache(tag, "");
        }

        /// <summary>
        /// Result of EfetuaTrocaLoja: switched, not switched, or a login screen is needed.
        /// </summary>
        public enum TrocaLojaEnum
        {
            trocaEfetuada,
            trocaNaoEfetuada,
            exibirLogin
        }
    }
}
