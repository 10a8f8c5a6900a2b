/*
 * Runs a Windows service that, depending on the configured operation mode, starts either a backup
 * monitor or a MonitorRestore and stops it again on stop, pause or shutdown. The abstract monitor
 * owns a foreground worker thread. That thread waits 20 seconds after start, then repeatedly
 * reloads the contingency configuration, calls ProcessaThread and sleeps 5 seconds. For the backup
 * monitor, each cycle decides from a minute interval or a list of daily times whether a run is
 * due. A run backs up every store database into a timestamped temporary folder, zips it into the
 * backup folder, removes older zips, optionally copies the zip to a second folder and writes a
 * BACKUPOK.TXT flag. Progress and errors go to the contingency logs, and success or failure can
 * trigger a notification e-mail.
 */
using System;
using System.Linq;
using System.ServiceProcess;
using System.IO;
using System.Threading;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Reflection; // Biblioteca para permitir acesas ao método para uso do método GetCurrentMethod()

using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Properties;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Controller;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Diagnostics;

namespace Contigencia
{
    /// <summary>
    /// Service host: each start or continue builds a new monitor, and each stop, pause or shutdown
    /// ends the current monitor's worker thread through Finaliza.
    /// </summary>
    public class OperationService : ServiceBase
    {
        /// <summary>
        /// Replaced on every start or continue, so after a pause the old, already joined monitor is
        /// discarded rather than resumed.
        /// </summary>
        MonitorAbstrato monitor;
        private System.ComponentModel.IContainer components;

        public OperationService()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OnPause ran Finaliza, which ended the worker thread, so continuing has to create and
        /// start a new monitor.
        /// </summary>
        protected override void OnContinue()
        {
            InicializaServicoContingencia();
            base.OnContinue();
        }

        protected override void OnStart(string[] args)
        {
            InicializaServicoContingencia();
        }

        /// <summary>
        /// The mode is upper-cased before comparing, so "o" and "O" both select backup; any other
        /// value, including an empty one, selects restore. Exceptions from construction or
        /// Inicializa are logged and swallowed, so the service still counts as started.
        /// </summary>
        private void InicializaServicoContingencia()
        {
            try
            {
                if (Program._Configuracao.ModoOperacao.ToUpper().Equals("O"))
                {
                    monitor = new MonitorBackup();
                }
                else
                {
                    monitor = new MonitorRestore();
                }

                monitor.Inicializa();
            }
            catch (Exception exc)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), exc.Message, CategoriaLogAplicacao.ErroExcecao);
            }
        }

        /// <summary>
        /// Blocks for at least the 2-second sleep in Finaliza plus whatever remains of a backup
        /// that is in progress.
        /// </summary>
        protected override void OnStop()
        {
            monitor.Finaliza();
        }

        protected override void OnPause()
        {
            monitor.Finaliza();
            base.OnPause();
        }

        protected override void OnShutdown()
        {
            monitor.Finaliza();
            base.OnShutdown();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// CanPauseAndContinue and CanShutdown must be set for the service controller to call
        /// OnPause, OnContinue and OnShutdown at all.
        /// </summary>
        private void InitializeComponent()
        {
            // Atribui ao serviço a possibilidade de ser reiniciado depois da pausa.
            this.CanPauseAndContinue = true;
            this.CanShutdown = true;
            this.ServiceName = "MGVOperationService";
        }

    }

    /// <summary>
    /// Base worker loop: the subclass supplies ProcessaThread, called once per cycle, and
    /// ExecutaTarefa, the actual job.
    /// </summary>
    public abstract class MonitorAbstrato
    {
        #region Constantes

        /// <summary>
        /// Translation tag ids passed to TraduzTag to build the subject and body of the
        /// notification e-mails.
        /// </summary>
        public struct CONSTANTES
        {
            public const int CONST_EMAIL_MSG_AUTO_CONTINGENCIA = 121024;
            public const int CONST_EMAIL_BACKUP_OK = 121005;
            public const int CONST_EMAIL_NAO_RESPONDER = 121006;
            public const int CONST_EMAIL_ERRO_BACKUP = 121007;
            public const int CONST_EMAIL_MSG_AUTO_OFICIAL = 121008;
            public const int CONST_EMAIL_RESTORE_OK = 121009;
            public const int CONST_EMAIL_ERRO_RESTORE = 121010;
        }
        #endregion

        #region Varáveis

        /// <summary>
        /// Folder of the running assembly, derived in Inicializa.
        /// </summary>
        protected string _ServicePath;
        /// <summary>
        /// Copied from the configuration once in Inicializa; a later change to PastaBackup needs a
        /// new Inicializa to take effect here.
        /// </summary>
        protected string _PastaBackup;
        protected SqlTransaction _Transacao;
        protected SqlConnection _Conexao;
        protected SqlCommand _Comando;

        protected Thread threadPrincipal;

        #endregion

        #region Propriedades

        // Indica que a thread de processamento está em execução.
        public bool EmExecucao { get; set; }

        #endregion

        #region Métodos

        /// <summary>
        /// Fields are filled and EmExecucao is set before the thread starts, so the loop sees them
        /// on its first pass. The thread is not a background thread, so the process stays alive
        /// until Finaliza lets it end.
        /// </summary>
        public virtual void Inicializa()
        {
            Logger.TentaSalvarNoEventViewer = true;

            Funcoes.AdicionaProgramaAoFirewall("MGV7 - Contingência", Alnolor.Componentes.Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComumInterop(), "CONTINGENCIA.EXE"));

            _ServicePath = Path.GetDirectoryName((Assembly.GetExecutingAssembly().GetName().CodeBase.Replace("file:///", string.Empty)));
            _PastaBackup = Program._Configuracao.PastaBackup;

            this.EmExecucao = true;

            threadPrincipal = new Thread(new ThreadStart(MetodoThreadPrincipal));
            if (this is MonitorBackup)
            {
                threadPrincipal.Name = "ThreadBackupContingencia";
            }
            else
            {
                threadPrincipal.Name = "ThreadRestoreContingencia";
            }

            threadPrincipal.IsBackground = false;
            threadPrincipal.Start();
        }

        /// <summary>
        /// Clearing EmExecucao lets the loop end after its current step. The startup wait polls the
        /// flag every 100 ms, and Join then waits for a running ProcessaThread to return. Calling
        /// it twice is harmless because the thread reference is checked for null.
        /// </summary>
        public virtual void Finaliza()
        {
            this.EmExecucao = false;

            Thread.Sleep(2000);

            if (threadPrincipal != null)
            {
                threadPrincipal.Join();
            }

            threadPrincipal = null;       
        }

        protected virtual void MetodoThreadPrincipal()
        {
            // Only the first pass waits; later passes are paced by the 5-second sleep.
            bool primeiraVez = true;

            while (EmExecucao)
            {
                if (primeiraVez)
                {
                    Stopwatch cronometro = new Stopwatch();
                    cronometro.Start();
                    // Polling every 100 ms instead of one 20-second sleep lets a stop end the wait
                    // within about 100 ms.
                    while (cronometro.ElapsedMilliseconds <= 20 * 1000 && EmExecucao)
                    {
                        Thread.Sleep(100);
                    }
                    cronometro.Stop();
                    primeiraVez = false;
                }
                // Checked again because a stop may have arrived during the startup wait.
                if (EmExecucao)
                {
                    // The configuration is reloaded every cycle, so changed settings apply without
                    // restarting the service; one cycle lasts about 5 seconds plus the processing
                    // time.
                    Program.CarregaCfgContingencia();
                    ProcessaThread();
                    Thread.Sleep(5 * 1000);
                }
            }
        }

        protected abstract void ProcessaThread();
        protected abstract void ExecutaTarefa();
     
        #endregion
    }

    public class MonitorBackup : MonitorAbstrato
    {
        #region Variáveis

        /// <summary>
        /// Path set by VerificaBackupRealizado and used later when the flag is deleted and written
        /// again.
        /// </summary>
        string _ArquivoFlagBackup;
        /// <summary>
        /// Set per run by CriaPastaBackupTemporario and used by the backup, zip and delete steps.
        /// </summary>
        string _PastaBackupTemporario;
        string _ArquivoLojas;

        #endregion

        #region Métodos

        /// <summary>
        /// Static, so it is shared by every MonitorBackup instance; the lock keeps two
        /// ProcessaThread calls from overlapping.
        /// </summary>
        private static readonly object lockObject = new object();
        private static bool _BackupEmAndamento = false;

        /// <summary>
        /// Clears a flag that may be left over from an earlier instance before the new thread
        /// starts.
        /// </summary>
        public override void Inicializa()
        {
            _BackupEmAndamento = false;
            base.Inicializa();
        }

        protected override void ProcessaThread()
        {
            lock (lockObject)
            {
                try
                {
                    // Nothing happens unless contingency mode is on and no run is already in
                    // progress.
                    if (Program._Configuracao.ModoContingencia && !_BackupEmAndamento)
                    {
                        // Interval mode example: IntervaloBackup 60 and UltimoBackup at 10:00
                        // gives 60 elapsed minutes at 11:00, and 60 >= 60 starts a run.
                        if (Program._Configuracao.IntervaloBackup != 0)
                        {
                            var tempoSomaPassado = DateTime.Now.Subtract(Program._Configuracao.UltimoBackup);
                            if (tempoSomaPassado.TotalMinutes >= Program._Configuracao.IntervaloBackup)
                            {
                                ExecutaTarefa();
                            }
                        }
                        else
                        {
                            // Schedule mode: each configured time is placed on today's date. A run
                            // starts when a slot is later than the last backup and already
                            // reached. Example: slots 08:00 and 20:00, last backup yesterday
                            // 20:05, now 09:00 gives 08:00 > yesterday 20:05 and 09:00 >= 08:00,
                            // so a run starts. At 09:05 the last backup is 09:00, 08:00 is no
                            // longer later and 20:00 is not reached, so nothing runs.
                            DateTime[] horarios = Program._Configuracao.GetHorariosBackup();
                            bool realizaBackup = false;
                            foreach (DateTime horario in horarios)
                            {
                                DateTime diaEHoraDoBackup = DateTime.Now.Date.Add(horario.TimeOfDay);
                                if (diaEHoraDoBackup.CompareTo(Program._Configuracao.UltimoBackup) > 0)
                                {
                                    if (DateTime.Now.CompareTo(diaEHoraDoBackup) >= 0)
                                    {
                                        realizaBackup = true;
                                        break;
                                    }
                                }
                            }
                            if (realizaBackup)
                            {
                                ExecutaTarefa();
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), exc.Message, CategoriaLogAplicacao.ErroExcecao);
                }
            }
        }

        protected override void ExecutaTarefa()
        {
            try
            {
                // Reset in the finally block, so an exception cannot leave later cycles blocked.
                _BackupEmAndamento = true;

                bool backupOk = false;

                // When this check says no, the run ends quietly, with no log entry and no e-mail.
                if (VerificaSeBackupDeveSerFeito())
                {
                    Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), "Início do backup... ", CategoriaLogAplicacao.CATEGORIA_1);
                    
                    // Stamped before any work, so a failed run still counts as the latest attempt
                    // for the interval and schedule checks.
                    Program._Configuracao.UltimoBackup = DateTime.Now;

                    // Removing the old flag means no flag exists while a run is in progress or
                    // after a run that fails.
                    VerificaArquivoFlagBackup();

                    backupOk = CriaPastaBackupTemporario();

                    // The store file backup goes into the same temporary folder, so it ends up
                    // inside the zip; its outcome is not checked.
                    CfgBackupNegocio.RelizaBackupArquivoLojas(_PastaBackupTemporario);

                    // A failed temporary folder or store database backup ends the run here as a
                    // backup error, before the old archives are deleted; later steps overwrite
                    // backupOk, so the last one decides the success e-mail.
                    backupOk = backupOk && RealizaBackupBancos();
                    if (!backupOk)
                    {
                        if (Directory.Exists(_PastaBackupTemporario))
                            ApagaPastaTemporaria();
                        throw new Exception("Falha ao criar a pasta temporária ou no backup dos bancos das lojas.");
                    }

                    // Added before compacting so the verification file is packed into the zip.
                    CfgBackupNegocio.AdicionaArquivoDeVerificacao(_PastaBackupTemporario);

                    var arqZip = CompactaArquivoBackup();

                    // Old zip archives are deleted only once the new one is written, so a failed
                    // compaction leaves the previous backup in place.
                    ApagaTodosBackups(arqZip);

                    // This result is overwritten two lines later by CriaArquivoFlagBackup, so only
                    // the flag step's result reaches the e-mail check.
                    backupOk = CopiaBackupsParaPastaBackup2(arqZip);

                    ApagaPastaTemporaria();

                    // CriaArquivoFlagBackup returns true only when PastaBackup2 is set and the
                    // flag there was written, so the success e-mail also depends on that folder.
                    backupOk = CriaArquivoFlagBackup(); 
                    
                    Program._Configuracao.Salva();

                    Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), "Backup realizado!", CategoriaLogAplicacao.CATEGORIA_1);
                    Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingenciaResumido(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), "Backup realizado!", CategoriaLogAplicacao.CATEGORIA_1);

                    // The non-short-circuit & evaluates both bools, which gives the same result as
                    // && here.
                    if (Program._Configuracao.EnviarSucesso & backupOk)
                    {
                        EnvioEMailController.FazEnvioEmail(System.Convert.ToInt16(Program._Configuracao.EmailNotificacao), TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.CONST_EMAIL_MSG_AUTO_CONTINGENCIA), TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.CONST_EMAIL_BACKUP_OK) + "\r\n" + TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.CONST_EMAIL_NAO_RESPONDER));
                    }
                }
            }
            catch (Exception exc)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), exc.Message, CategoriaLogAplicacao.ErroExcecao);
                Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingenciaResumido(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), "Ocorreu um erro no processo de backup. Erro: " + exc.Message, CategoriaLogAplicacao.ErroExcecao);

                // String.Format places exc.Message wherever the translated text has a {0}
                // placeholder.
                if (Program._Configuracao.EnviarFalha)
                {
                    // Envia o e-mail de notificação
                    EnvioEMailController.FazEnvioEmail(System.Convert.ToInt16(Program._Configuracao.EmailNotificacao), TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.CONST_EMAIL_MSG_AUTO_CONTINGENCIA), String.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.CONST_EMAIL_ERRO_BACKUP) + "\r\n" + TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.CONST_EMAIL_NAO_RESPONDER), exc.Message));
                }
            }
            finally
            {
                _BackupEmAndamento = false;
            }
        }

        /// <summary>
        /// VerificaBackupRealizado must run here because it also sets _ArquivoFlagBackup, which the
        /// flag steps later in ExecutaTarefa rely on. A restore in progress in the backup folder, a
        /// recent flag or a true answer from ConfiguracaoSistemaNegocio each skip the run.
        /// </summary>
        private bool VerificaSeBackupDeveSerFeito()
        {
            if (Funcoes.VerificaRestauracaoEmAndamento(_PastaBackup))
            {
                return false;
            }
            if (VerificaBackupRealizado())
            {
                return false;
            }
            if (ConfiguracaoSistemaNegocio.VerificaSeBancoDeterminouLocalizacaoDosArquivos())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only file names are compared, and only .zip files directly in the backup folder are
        /// considered; the second folder is left untouched.
        /// </summary>
        private void ApagaTodosBackups(string arqZipNovo)
        {
            foreach (var file in Directory.GetFiles(_PastaBackup, "*.zip"))
            {
                if (Path.GetFileName(file) != Path.GetFileName(arqZipNovo))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Reports a backup as done when the flag was written fewer than IntervaloBackup minutes
        /// ago. Example: interval 60 and flag written 30 minutes ago gives 30 &lt; 60, so the run
        /// is skipped. In schedule mode the interval is 0, so a flag with a past write time never
        /// blocks.
        /// </summary>
        private bool VerificaBackupRealizado()
        {
            // O arquivo de flag deve ser gravado em uma pasta determinada pelo proprio arquivo INI do MGV
            _ArquivoFlagBackup = _PastaBackup + "\\BACKUPOK.TXT";

            // se o arquivo BACKUPOK existe, então verifica as datas dos arquivos
            if (File.Exists(_ArquivoFlagBackup))
            {
                DateTime now = DateTime.Now;
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(_ArquivoFlagBackup);
                return now.Subtract(fileInfo.LastWriteTime).TotalMinutes < Program._Configuracao.IntervaloBackup;
            }

            // arquivo não existe, backup não realizado
            return false;
        }

        /// <summary>
        /// A failed delete is logged but does not stop the backup.
        /// </summary>
        private void VerificaArquivoFlagBackup()
        {
            try
            {
                if (File.Exists(_ArquivoFlagBackup))
                {
                    File.Delete(_ArquivoFlagBackup);
                }
            }
            catch (Exception exc)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), exc.Message, CategoriaLogAplicacao.ErroExcecao);
                Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingenciaResumido(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), "Ocorreu um erro no processo de backup. Erro: " + exc.Message, CategoriaLogAplicacao.ErroExcecao);
            }
        }

        /// <summary>
        /// The folder name is the day, month, two-digit year, hour and minute. Two runs in the same
        /// minute reuse one folder, because an existing folder is accepted.
        /// </summary>
        private bool CriaPastaBackupTemporario()
        {
            try
            {
                _PastaBackupTemporario = _PastaBackup + "\\" + DateTime.Now.ToString("ddMMyy_HHmm");

                if (!Directory.Exists(_PastaBackupTemporario))
                {
                    Directory.CreateDirectory(_PastaBackupTemporario);
                }
                return true;
            }
            catch(Exception exc)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), exc.Message, CategoriaLogAplicacao.ErroExcecao);
                Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingenciaResumido(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), "Ocorreu um erro no processo de backup. Erro: " + exc.Message, CategoriaLogAplicacao.ErroExcecao);
                return false;
            }
        }

        /// <summary>
        /// Stores are read from LojaNegocio, with a 500 ms pause between them. An exception outside
        /// ExecutaBackup, for example while reading the store list, makes the whole step return
        /// false.
        /// </summary>
        private bool RealizaBackupBancos()
        {
            try
            {
                var daoloja = new LojaNegocio();
                var lojas = daoloja.SelecionaTOs();
                bool retorno = true;
                foreach (LojaTO loja in lojas)
                {
                    // A failing store is logged and the loop goes on to the next store; the result
                    // then reports the failure.
                    if (!ExecutaBackup(loja))
                        retorno = false;
                    Thread.Sleep(500);
                }
                return retorno;
            }
            catch (Exception exc)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), exc.Message, CategoriaLogAplicacao.ErroExcecao);
                Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingenciaResumido(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), "Ocorreu um erro no processo de backup. Erro: " + exc.Message, CategoriaLogAplicacao.ErroExcecao);
                return false;
            }
        }

        /// <summary>
        /// The .BAK name joins the database name from the connection string with the minute
        /// timestamp. Any exception from the backup call is logged and turned into false for this
        /// store only.
        /// </summary>
        private bool ExecutaBackup(LojaTO loja)
        {
            try
            {
                var objCsb = new SqlConnectionStringBuilder(loja.StringConexaoSenhaDesmascarada);

                Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), "Iniciando backup da loja " + loja.Codigo + " - " + loja.Nome + " - Banco: " + objCsb.InitialCatalog, CategoriaLogAplicacao.CATEGORIA_1);
                var nomeArquivo = string.Format("{0}_{1}.BAK", objCsb.InitialCatalog, DateTime.Now.ToString("ddMMyy_HHmm"));
                new MetodosBD(loja.CodigoInt).FazBackupBD(_PastaBackupTemporario, nomeArquivo, objCsb.InitialCatalog, false, string.Empty, loja.StringConexaoSenhaDesmascarada);
                return true;
            }
            catch (Exception exc)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), exc.Message, CategoriaLogAplicacao.ErroExcecao);
                Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingenciaResumido(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), "Ocorreu um erro no processo de backup. Erro: " + exc.Message, CategoriaLogAplicacao.ErroExcecao);
                return false;
            }
        }

        /// <summary>
        /// Returns false when no second folder is configured. File.Copy without overwrite throws if
        /// a zip of the same name already exists there; that exception is caught, logged and
        /// returned as false.
        /// </summary>
        private bool CopiaBackupsParaPastaBackup2(string arqZip)
        {
            bool retorno = false;

            string pasta2 = Program._Configuracao.PastaBackup2.Trim();
            if (pasta2.Length > 0)
            {
                try
                {
                    Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), "Copiando o backup para a pasta de backup 2... ", CategoriaLogAplicacao.CATEGORIA_1);

                    if (!Directory.Exists(pasta2))
                    {
                        Directory.CreateDirectory(pasta2);
                    }
                    var nomeArquivoZip = Path.GetFileName(arqZip);
                    File.Copy(arqZip, Alnolor.Componentes.Metodos.CompositeFullPath(pasta2, nomeArquivoZip));
                    retorno = true;
                }
                catch (Exception exc)
                {
                    Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), "Erro ao copiar para pasta secundária de backup. Erro: " + exc.Message, CategoriaLogAplicacao.ErroExcecao);
                    retorno = false;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Recursive delete; an exception here reaches the caller's catch block.
        /// </summary>
        private void ApagaPastaTemporaria()
        {
            Directory.Delete(_PastaBackupTemporario, true);
        }

        /// <summary>
        /// AppendAllText creates the file or adds to it, and both update the LastWriteTime that
        /// VerificaBackupRealizado reads. The primary flag write is outside the try, so its failure
        /// propagates to ExecutaTarefa, while a failure in the second folder only returns false.
        /// </summary>
        private bool CriaArquivoFlagBackup()
        {
            bool retorno = false;

            File.AppendAllText(_ArquivoFlagBackup, DateTime.Now.ToString());

            string pasta2 = Program._Configuracao.PastaBackup2.Trim();
            if (pasta2.Length > 0)
            {
                try
                {
                    var nomeArquivoFlag = Path.GetFileName(_ArquivoFlagBackup);
                    nomeArquivoFlag = Alnolor.Componentes.Metodos.CompositeFullPath(pasta2, nomeArquivoFlag);
                    File.AppendAllText(nomeArquivoFlag, DateTime.Now.ToString());
                    retorno = true;
                }
                catch (Exception exc)
                {
                    Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), "Erro ao criar flag na pasta secundária de backup. Erro: " + exc.Message, CategoriaLogAplicacao.ErroExcecao);
                    retorno = false;
                }
            }

            return retorno;
        }

        /// <summary>
        /// The zip is written directly into the backup folder with a minute timestamp name, using
        /// the compression level from NivelCompactacao. The returned path is used by the delete and
        /// copy steps.
        /// </summary>
        private string CompactaArquivoBackup()
        {
            string linkBackup = _PastaBackup + Path.DirectorySeparatorChar + "Backup_" + DateTime.Now.ToString("ddMMyy_HHmm") + ".zip";
            Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(MethodInfo.GetCurrentMethod().Name, this.GetType().ToString(), "Compactando Arquivo de backup: " + linkBackup, CategoriaLogAplicacao.CATEGORIA_1);
            ZipUtil.ZipFiles(_PastaBackupTemporario, linkBackup, null, false, Program._Configuracao.NivelCompactacao, false, false);
            return linkBackup;
        }

        #endregion
    }
}
