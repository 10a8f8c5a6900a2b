/*
 * Runs the restore side of contingency: when the completion flag left by a backup appears, either
 * in a shared folder (ModoCom "P") or on an FTP server ("F"), it stops the local services, marks a
 * restore as in progress, fetches and unzips the backup, restores the store databases and repoints
 * their connection strings at the configured database server. ProcessaThread decides whether to
 * call ExecutaTarefa, and a static flag keeps runs from overlapping. The instance fields carry
 * file names and paths from one step to the next, so the steps depend on the order in which
 * ExecutaTarefa calls them. The outcome is logged, can be emailed, and decides which flag files
 * are removed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Controller;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

namespace Contigencia
{
    public class MonitorRestore : MonitorAbstrato
    {
        /// <summary>
        /// Local working folder where the backup is copied or downloaded, unzipped and restored
        /// from; read from configuration in Inicializa.
        /// </summary>
        private String _PastaRestore;

        /// <summary>
        /// Full path in folder mode, or bare remote name in FTP mode, of the backup completion
        /// flag; set by VerificaBackupConcluido and later deleted by DeletaArquivosFlag.
        /// </summary>
        private string _ArquivoFlagBackup;
        /// <summary>
        /// Full path in folder mode, or bare remote name in FTP mode, of the restore-in-progress
        /// flag; set by CriaArquivoFlagRestore, which has to run before DeletaArquivosFlag can
        /// remove it.
        /// </summary>
        private string _ArquivoFlagRestore;
        /// <summary>
        /// Full path of the zip in the backup folder; only set in folder mode, where
        /// DeletaArquivoRemoto deletes it after a successful restore.
        /// </summary>
        private String _ArquivoBackupRemoto;
        private String _ArquivoBackupLocal;
        /// <summary>
        /// File name of the backup zip; DescompactaArquivoBackup rebuilds the local path from it,
        /// and in FTP mode it is also the remote file deleted at the end.
        /// </summary>
        private String _NomeArquivoBackup;
        /// <summary>
        /// Static, so it is shared by every instance; it stays set for the whole of ExecutaTarefa
        /// and is cleared in that method's finally block, so a ProcessaThread call arriving
        /// mid-restore does nothing.
        /// </summary>
        private static Boolean _RestoreEmAndamento; 

        public override void Inicializa()
        {
            // Cleared before the base initialization so the first check in ProcessaThread does not
            // see a stale in-progress state.
            _RestoreEmAndamento = false;
            
            base.Inicializa();

            _PastaRestore = Program._Configuracao.PastaRestore;

            

        }

        protected override void ProcessaThread()
        {
            try
            {

                if (Program._ModoDebug)
                {
                    LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), "Log do timer..", CategoriaLogAplicacao.Debug);
                }

                // The task is skipped while a restore runs, and also whenever the configuration is
                // not in contingency mode.
                if (!_RestoreEmAndamento)
                {
                    if (Program._Configuracao.ModoContingencia)
                    {
                        if (Program._ModoDebug)
                        {
                            LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), "Inicia a tarefa..", CategoriaLogAplicacao.Debug);
                        }
                        ExecutaTarefa();
                    }
                }
                
            }
            catch (System.Exception ex)
            {
                // Any exception escaping the checks is logged at debug level and swallowed, so the
                // next call tries again.
                Alnolor.MGV7.Comuns.LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.Debug);
            }

        }

        /// <summary>
        /// Callback passed to MetodosBD.RealizaRestoreLojas, receiving the database name and its
        /// position among totalBancos; because bancoAtual is compared to 1, the license information
        /// is cleared once per restore, at the first database.
        /// </summary>
        private void BackupRestauradoDelegate(string banco, int bancoAtual, int totalBancos)
        {
            LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), "Iniciando restore do banco: " + banco, CategoriaLogAplicacao.Debug);
            if (bancoAtual == 1)
            {
                using (DispositivoNegocio dispositivoNegocio = new DispositivoNegocio())
                {
                    // Uses the central store's connection string from InformacoesMGV, not the one
                    // read at the start of ExecutaTarefa.
                    dispositivoNegocio.StringConexao = Alnolor.MGV7.Comuns.Utils.InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
                    dispositivoNegocio.LimpaInformacoesLicenca();
                }
                LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), "Verifica informações de licença do backup: " + banco, CategoriaLogAplicacao.Debug);
            }

        }

        protected override void ExecutaTarefa()
        {
            String stringConexaoCentral;
            try
            {
                // Set as the first statement of the try so the finally block clears it even if the
                // central lookup below throws.
                _RestoreEmAndamento = true;
                // Read before the restore and before LOJAS.LST is replaced, so RealizaRestoreLojas
                // gets the central connection as configured when the run began.
                stringConexaoCentral = LojaNegocio.RetornaDadosCentral().StringConexaoSenhaDesmascarada;
                



                //Verifica se o Backup esta OK
                if (VerificaBackupConcluido())
                {
                    LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, 
                        this.GetType().ToString(), "Iniciando processo de restore...", CategoriaLogAplicacao.Debug);

                    //Encerrando todos os serviços para liberar o banco
                    try
                    {
                        // Failures here are swallowed, so the restore goes ahead even when a
                        // service could not be stopped.
                        Funcoes.ParaTodosServicosMGV7(false);
                    }
                    catch
                    {
                    }

                    //Fecha o MGV7Monitor para permitir o restore
                    try
                    {
                        Funcoes.FechaMonitor();
                    }
                    catch
                    {
                    }

                    //Cria Flag de Restore para indicar que esta realizando o Restore sendo feito, para os outros servidores também
                    CriaArquivoFlagRestore();
                    
                    //Obtém o arquivo de backup para a pasta de restore
                    ObtemArquivoBackup();
                    
                    //Descomprime o arquivo de backup
                    DescompactaArquivoBackup();
                    
                    //Recupera os bancos do backup
                    
                    Exception ex = null;
                    string arquivoCausaErro = string.Empty;
                    // restaurou reports success, while ex and arquivoCausaErro are out values with
                    // error details; the error is logged below whenever ex is set, even if
                    // restaurou is true.
                    bool restaurou = MetodosBD.RealizaRestoreLojas(Program._Configuracao.PastaDados, stringConexaoCentral, _PastaRestore,
                        Program._Configuracao.ServidorBD, out ex, new Alnolor.MGV7.Negocio.Persistencia.MetodosBD.BackupRestauradoDelegate(BackupRestauradoDelegate), out arquivoCausaErro);

                    if (ex != null)
                    {
                        LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(),
                            string.Format("Erro durante restore. Arquivo: {0}  Erro: {1} Trace: {2}", arquivoCausaErro, ex.Message, ex.StackTrace), CategoriaLogAplicacao.ErroExcecao);
                    }

                    // Order matters here: the new LOJAS.LST has to be in place before the store
                    // cache is reloaded, and the second reload after RenomeiaServidorDasLojas lets
                    // the cache see the rewritten server names before linked servers are created.
                    if (restaurou)
                    {
                        
                        //Atualiza as configurações de Lojas baseado no novo "Lojas.lst"
                        
                        Copia_e_ajusta_arquivo_de_lojas();

                        //Recarrega as lojas configuradas
                        LojaNegocio.ObtemLojasConfiguradas();

                        //Atualiza os registros renomeando os servidores para ter todos no mesmo servidor
                        RenomeiaServidorDasLojas();
                        LojaNegocio.ObtemLojasConfiguradas();
                        
                        //Cria os linkedservers das lojas no MGV7 Central
                        if (ConfiguracaoSistemaNegocio.VerificaSeDeveFazerLinkedServer())
                        {
                            CriaLinkedServers();
                        }
                        
                        //Apaga o arquivo remoto indicando que terminou o Backup
                        DeletaArquivoRemoto();
                        
                        //Deleta arquivos de Backup que estiverem na pasta temporária de Restore
                        DeletaArquivosBackup();
                        
                        //Deleta o arquivo indicando que o Restore terminou
                        DeletaArquivosFlag(false);

                        // Recorded only after every cleanup step succeeded; a throw in any earlier
                        // step leaves UltimoRestore unchanged.
                        Program._Configuracao.UltimoRestore = DateTime.Now;
                        Program._Configuracao.Salva();

                        LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), 
                            "Restore realizado!", CategoriaLogAplicacao.Debug);
                        LoggerApp.GeraLogContingenciaResumido(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(),
                            "Restore realizado!", CategoriaLogAplicacao.Debug);

                        // The service is restarted only on success; the failure path leaves the
                        // services stopped.
                        Funcoes.IniciaServico("LMPService");

                    }
                    else
                    {
                        // Turns a false result into an exception so the catch below handles
                        // logging, flag cleanup and the failure email.
                        throw new Exception("Erro ao restaurar. Consulte mais detalhes no log analítico...");
                    }

                    //Se o sucesso esta configurado... envia por e-mail!
                    if (Program._Configuracao.EnviarSucesso)
                    {
                        EnvioEMailController.FazEnvioEmail(Convert.ToInt16(Program._Configuracao.EmailNotificacao),
                            TraducaoAlnolor.ObtemInstancia().TraduzTag(121008), 
                            TraducaoAlnolor.ObtemInstancia().TraduzTag(121009) + "\r\n" + TraducaoAlnolor.ObtemInstancia().TraduzTag(121006));
                    }


                }
            }
            catch (System.Exception ex)
            {
                LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(),
                    "Erro durante processo de restore: " + ex.Message + Environment.NewLine + "Inner exception: " + ex.InnerException.NullAsString() +
                    Environment.NewLine + "Stack Trace: " + ex.StackTrace.NullAsString(), CategoriaLogAplicacao.ErroExcecao);

                LoggerApp.GeraLogContingenciaResumido(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(),
                        "Erro durante processo de restore: " + ex.Message, CategoriaLogAplicacao.Debug);


                // Only the restore flag is removed on failure; the backup completion flag stays,
                // so the next ProcessaThread call finds it again and repeats the whole restore.
                try
                {
                    //Apaga os arquivos de bloqueio..
                    DeletaArquivosFlag(true);
                }
                catch {}

                if (Program._Configuracao.EnviarFalha)
                {
                    EnvioEMailController.FazEnvioEmail(Convert.ToInt16(Program._Configuracao.EmailNotificacao),
                            TraducaoAlnolor.ObtemInstancia().TraduzTag(121008), 
                            string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(121010) + "\r\n" + TraducaoAlnolor.ObtemInstancia().TraduzTag(121006), ex.Message));
                }
            }
            finally
            {
                _RestoreEmAndamento = false;
            }





        }

        /// <summary>
        /// Looks for BACKUPOK.TXT, the flag the backup side leaves: folder mode tests the file in
        /// the inherited _PastaBackup, FTP mode searches the server listing. It also sets
        /// _ArquivoFlagBackup for DeletaArquivosFlag. Any other ModoCom value throws, which
        /// ExecutaTarefa logs as a restore failure.
        /// </summary>
        private Boolean VerificaBackupConcluido()
        {
            Boolean ok = false;
            if (Program._Configuracao.ModoCom == "P")
            {
                _ArquivoFlagBackup = _PastaBackup + Path.DirectorySeparatorChar + "BACKUPOK.TXT";

                if (Program._ModoDebug)
                {
                    LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), "Pesquisando pelo arquivo: " + _ArquivoFlagBackup, CategoriaLogAplicacao.Debug);
                }

                if (File.Exists(_ArquivoFlagBackup)) ok = true;
            }
            else if (Program._Configuracao.ModoCom == "F")
            {
                _ArquivoFlagBackup = "BACKUPOK.TXT";
                // The FTP check is a text search of the whole directory listing, see
                // ExisteArquivoServidorFtp.
                ok = ExisteArquivoServidorFtp(_ArquivoFlagBackup);
            }
            else
            {
                throw new Exception("Modo de comunicação inválido!");
            }
            if (Program._ModoDebug)
            {
                if (ok)
                {
                    LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), "Flag existe..", CategoriaLogAplicacao.Debug);
                }
                else
                {
                    LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), "Flag NÃO existe..", CategoriaLogAplicacao.Debug);
                }
            }
            return ok;
        }

        /// <summary>
        /// Folder mode writes the flag next to the backup flag in the shared folder. FTP mode
        /// writes a temporary copy under _PastaRestore, uploads it, deletes the local copy and
        /// keeps only the remote name for later deletion.
        /// </summary>
        private void CriaArquivoFlagRestore()
        {
            LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(),
                "Criando Flag de Restore...", CategoriaLogAplicacao.Debug);

            if (Program._Configuracao.ModoCom == "P")
            {
                _ArquivoFlagRestore = Metodos.CompositeFullPath(_PastaBackup, "RESTAURANDO.TXT");
                if (File.Exists(_ArquivoFlagRestore))
                {
                    // Deleting first makes AppendAllText produce a file holding only the current
                    // timestamp.
                    File.Delete(_ArquivoFlagRestore);
                }
                File.AppendAllText(_ArquivoFlagRestore, DateTime.Now.ToString());
            }
            else if (Program._Configuracao.ModoCom == "F")
            {
                _ArquivoFlagRestore = Metodos.CompositeFullPath(_PastaRestore, "RESTAURANDO.TXT");

                File.AppendAllText(_ArquivoFlagRestore, DateTime.Now.ToString());
                FileInfo fi = new FileInfo(_ArquivoFlagRestore);
                bool enviou = Upload(fi, "RESTAURANDO.TXT");
                File.Delete(_ArquivoFlagRestore);
                _ArquivoFlagRestore = "RESTAURANDO.TXT";
                // The local copy is already deleted when a failed upload is reported; the
                // exception stops the restore before any backup is fetched.
                if (!enviou)
                {
                    throw new Exception("Erro ao enviar flag de restore!");
                }
            }
            else
            {
                throw new Exception("Modo de comunicação inválido!");
            }


        }

        /// <summary>
        /// Brings the backup zip into _PastaRestore, by a file copy in folder mode or an FTP
        /// download in FTP mode, and sets _NomeArquivoBackup for the later steps.
        /// </summary>
        private void ObtemArquivoBackup()
        {
            LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, 
                this.GetType().ToString(), "Obtendo arquivo de Backup...", CategoriaLogAplicacao.Debug);

            if (Program._Configuracao.ModoCom == "P")
            {
                //pega o nome do arquivo de backup
                string[] arquivosBackup = Directory.GetFiles(_PastaBackup, "*.zip");
                // Takes the first zip that GetFiles returns; with none, the name is empty and
                // nothing is copied below.
                this._NomeArquivoBackup = arquivosBackup.Length > 0 ? Path.GetFileName(arquivosBackup[0]) : string.Empty;

                //Caminho do arquivo na pasta remota
                this._ArquivoBackupRemoto = Metodos.CompositeFullPath(_PastaBackup, this._NomeArquivoBackup);
                //Copia o arquivo para a pasta onde será tratado
                this._ArquivoBackupLocal = Metodos.CompositeFullPath(_PastaRestore, this._NomeArquivoBackup);

                if (arquivosBackup.Length > 0)
                {
                    this._NomeArquivoBackup = Path.GetFileName(arquivosBackup[0]);

                    if (File.Exists(_ArquivoBackupRemoto))
                    {
                        //Se pasta existir, então apaga os arquivos antes de restaurar!
                        if (Directory.Exists(Path.GetDirectoryName(_ArquivoBackupLocal)))
                        {
                            // The whole folder holding the local copy is deleted and recreated,
                            // clearing files from earlier runs before the new copy arrives.
                            Directory.Delete(Path.GetDirectoryName(_ArquivoBackupLocal), true);
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(_ArquivoBackupLocal));

                        File.Copy(_ArquivoBackupRemoto, _ArquivoBackupLocal, true);
                    }
                }
            }
            else if (Program._Configuracao.ModoCom == "F")
            {
                // The name is the first regex match in the FTP listing, so when several zips are
                // on the server the first one listed is downloaded.
                this._NomeArquivoBackup = RetornaNomeArquivoBackup(ListaArquivosServidorFtp());
                Download(this._NomeArquivoBackup);
            }
            else
            {
                throw new Exception("Modo de comunicação inválido!");
            }
        }

        private void DescompactaArquivoBackup()
        {
            // Rebuilt from the name because FTP mode never sets _ArquivoBackupLocal; the archive
            // is extracted into the restore folder itself, the folder RealizaRestoreLojas is then
            // given.
            this._ArquivoBackupLocal = Metodos.CompositeFullPath(this._PastaRestore, this._NomeArquivoBackup);
            LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, 
                this.GetType().ToString(), "Descompactando arquivo de backup: " + _ArquivoBackupLocal, CategoriaLogAplicacao.Debug);
            ZipUtil.UnZipFiles(_ArquivoBackupLocal, this._PastaRestore, null, true, true, false, null);
        }

        /// <summary>
        /// Copies LOJAS.LST from the unzipped backup over the configured store list, then repoints
        /// the central store at the configured database server.
        /// </summary>
        private void Copia_e_ajusta_arquivo_de_lojas()
        {
            LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, 
                this.GetType().ToString(), "Copiando arquivo de loja... ", CategoriaLogAplicacao.Debug);

            //Copia o arquivo de referencia de backup
            String arquivoLoja = Funcoes.GetLojasLSTPath();

            File.Copy(this._PastaRestore + Path.DirectorySeparatorChar + "LOJAS.LST", arquivoLoja, true);

            //Ajusta server central
            LojaTO loja = LojaNegocio.RetornaDadosCentral();
            // Only the data source changes: "Data Source=OLD;Initial Catalog=C" with ServidorBD
            // "NEW" becomes "Data Source=NEW;Initial Catalog=C", keeping the catalog and
            // credentials.
            SqlConnectionStringBuilder conexaoAnterior = new SqlConnectionStringBuilder(loja.StringConexaoSenhaDesmascarada);
            conexaoAnterior.DataSource = Program._Configuracao.ServidorBD;
            loja.StringConexaoSenhaDesmascarada = conexaoAnterior.ConnectionString;
            LojaNegocio.SalvaLojaCentral(loja);
        }

        /// <summary>
        /// Builds a connection string for the master catalog on the given server with a 600-second
        /// connect timeout, keeping the other settings of stringConexao.
        /// </summary>
        private static String AlteraParaConexaoMaster(String stringConexao, String server)
        {
            return
                new System.Data.SqlClient.SqlConnectionStringBuilder(stringConexao)
                    {
                        InitialCatalog = "master",
                        DataSource = server,
                        ConnectTimeout = 600
                    }.ConnectionString;
        }

        /// <summary>
        /// Metodo responsavel por alterar o Server da String de Conexão do banco de dados das Lojas
        /// </summary>
        private void RenomeiaServidorDasLojas()
        {
            // Same data-source rewrite as in Copia_e_ajusta_arquivo_de_lojas, applied to every
            // store in the list and then saved in one call.
            List<LojaTO> listaLojas = LojaNegocio.RetornaListaSomenteLojas(false);
            foreach (LojaTO loja in listaLojas)
            {
                SqlConnectionStringBuilder conexaoAnterior = new SqlConnectionStringBuilder(loja.StringConexaoSenhaDesmascarada);
                conexaoAnterior.DataSource = Program._Configuracao.ServidorBD;
                loja.StringConexaoSenhaDesmascarada = conexaoAnterior.ConnectionString;
            }

            LojaNegocio.SalvaLojasNoBanco(listaLojas);
        }

        /// <summary>
        /// Efetua a criação dos LinkedServers das Lojas no Central attachado ao banco das Lojas baseado no arquivo de Restore
        /// </summary>
        private void CriaLinkedServers()
        {
            // The method checks the setting itself as well and does nothing when it is off.
            if (!ConfiguracaoSistemaNegocio.VerificaSeDeveFazerLinkedServer())
                return;

            List<LojaTO> listaDeLojas = LojaNegocio.RetornaListaLojas(true);

            foreach (LojaTO lojaTO in listaDeLojas)
            {
                using (LojaNegocio lojaNegocio = new LojaNegocio())
                {
                    lojaNegocio.FLojaTO = lojaTO;

                    // Any existing linked server is removed before creation; a failed creation is
                    // logged and the loop goes on with the next store.
                    lojaNegocio.RemoverLinkedServer(lojaTO);

                    if (!lojaNegocio.CriarLinkedServer(lojaTO))
                    {
                        LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, 
                            this.GetType().ToString(), TraducaoAlnolor.TraduzTagCache(115369), CategoriaLogAplicacao.ErroExcecao);
                    }
                }
            }
        }

        /// <summary>
        /// Apaga o arquivo remoto, pasta ou FTP, indicando que terminou o Backup
        /// </summary>
        private void DeletaArquivoRemoto()
        {
            LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, 
                this.GetType().ToString(), "Apagando arquivo: " + _ArquivoBackupRemoto, CategoriaLogAplicacao.Debug);

            if (Program._Configuracao.ModoCom == "P")
            {
                File.Delete(_ArquivoBackupRemoto);
            }
            else if (Program._Configuracao.ModoCom == "F")
            {
                // FTP mode deletes by name, since _ArquivoBackupRemoto is only set in folder mode.
                DeletaArquivoServidorFtp(this._NomeArquivoBackup);
            }
            else
            {
                throw new Exception("Modo de comunicação inválido!");
            }
        }

        /// <summary>
        /// apagaSoADeRestore true removes only the restore flag (failure path); false also removes
        /// the backup completion flag (success path). Both flag fields need to have been set by the
        /// earlier steps.
        /// </summary>
        private void DeletaArquivosFlag(Boolean apagaSoADeRestore)
        {
            if (!apagaSoADeRestore)
            {
                LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, 
                    this.GetType().ToString(), "Apagando arquivo: " + _ArquivoFlagBackup, CategoriaLogAplicacao.Debug);
            }
            LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, 
                this.GetType().ToString(), "Apagando arquivo: " + _ArquivoFlagRestore, CategoriaLogAplicacao.Debug);

            if (Program._Configuracao.ModoCom == "P")
            {
                if (!apagaSoADeRestore)
                {
                    File.Delete(_ArquivoFlagBackup);
                }
                File.Delete(_ArquivoFlagRestore);
            }
            else if (Program._Configuracao.ModoCom == "F")
            { 
                if (!apagaSoADeRestore)
                {
                    DeletaArquivoServidorFtp(_ArquivoFlagBackup);
                }
                DeletaArquivoServidorFtp(_ArquivoFlagRestore);
            }
            else
            {
                throw new Exception("Modo de comunicação inválido!");
            }
        }

        /// <summary>
        /// Apaga os arquivos de Backup da pasta de restore
        /// </summary>
        private void DeletaArquivosBackup()
        {
            LoggerApp.GeraLogContingencia(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), 
                "Apagando arquivos de backup na pasta: " + _PastaRestore, CategoriaLogAplicacao.Debug);
            // Only .BAK files and LOJAS.LST are removed; other extracted files and the zip stay in
            // the restore folder.
            string[] arquivosBak = Directory.GetFiles(_PastaRestore, "*.BAK");
            foreach (var arquivoBak in arquivosBak)
            {
                File.Delete(arquivoBak);
            }

            //Apaga arquivos de lojas
            File.Delete(_PastaRestore + Path.DirectorySeparatorChar + "LOJAS.LST");
        }





        /// <summary>
        /// Reads the whole response body as text and disposes of the response.
        /// </summary>
        private String GetStringResponse(FtpWebResponse response)
        {
            string result = "";
            using (response)
            {
                long size = response.ContentLength;
                using (Stream datastream = response.GetResponseStream())
                using (StreamReader sr = new StreamReader(datastream))
                {
                    result = sr.ReadToEnd();
                    sr.Close();
                }

                response.Close();
            }

            return result;
        }

        /// <summary>
        /// Uploads a local file to the FTP root under targetFilename in binary mode. Returns false
        /// if anything fails once the request stream is requested; errors while creating the
        /// request or opening the file propagate instead.
        /// </summary>
        public bool Upload(FileInfo fi, string targetFilename)
        {

            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + Program._Configuracao.IPFtp + "/" + targetFilename);

            request.Credentials = new NetworkCredential(Program._Configuracao.UsuarioFtp, Program._Configuracao.SenhaFtp);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.UseBinary = true;
            request.ContentLength = fi.Length;

            using (FileStream fs = fi.OpenRead())
            {
                try
                {
                    int buffLength = 2048;
                    byte[] buff = new byte[buffLength];
                    int contentLen;
                    using (Stream strm = request.GetRequestStream())
                    {
                        {
                            do
                            {
                                // The loop stops after the first read shorter than the buffer; a
                                // 5000-byte file goes out as 2048, 2048 and 904 bytes.
                                contentLen = fs.Read(buff, 0, buffLength);
                                strm.Write(buff, 0, contentLen);
                            } while (contentLen >= buffLength);
                            strm.Close();
                        }
                    }
                }
                catch (Exception) { return false; }
                finally { fs.Close(); }
            }
            request = null;
            return true;
        }

        private Boolean ExisteArquivoServidorFtp(String nomeArquivo)
        {
            Boolean achou = false;
            // Contains is a substring test on the raw listing text, so the name also matches
            // inside a longer file name such as "OLD_BACKUPOK.TXT".
            if (ListaArquivosServidorFtp().Contains(nomeArquivo))
            {
                achou = true;
            }
            return achou;
        }

        private void DeletaArquivoServidorFtp(String nomeArquivo)
        {
            // Deletes a file in the FTP root; a missing file or refused delete surfaces as a
            // WebException from GetResponse.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + Program._Configuracao.IPFtp + "/" + nomeArquivo);
            request.Credentials = new NetworkCredential(Program._Configuracao.UsuarioFtp, Program._Configuracao.SenhaFtp);
            request.UseBinary = false;
            request.Method = WebRequestMethods.Ftp.DeleteFile;
            FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            response.Close();

        }

        private String ListaArquivosServidorFtp()
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + Program._Configuracao.IPFtp);
            request.Credentials = new NetworkCredential(Program._Configuracao.UsuarioFtp, Program._Configuracao.SenhaFtp);
            request.UseBinary = false;
            // ListDirectoryDetails returns full listing lines rather than bare names, so callers
            // search the text.
            request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
            FtpWebResponse response = (FtpWebResponse)request.GetResponse();

            return GetStringResponse(response);
        }

        private String RetornaNomeArquivoBackup(String respostaFtp)
        {
            // Returns the first run of word characters ending in ".zip", or an empty string when
            // none is found; a listing line ending in "backup_loja1.zip" yields
            // "backup_loja1.zip".
            Regex reg = new Regex(@"\b\w*\.zip");
            return reg.Match(respostaFtp).Value;
        }

        /// <summary>
        /// Downloads from the FTP root into _PastaRestore, reading until a read returns zero bytes.
        /// If copying fails, the partial local file is deleted and the exception rethrown, so a
        /// true return means the transfer completed.
        /// </summary>
        public bool Download(string sourceFilename)
        {
            FileInfo fi = new FileInfo(this._PastaRestore + "\\" + sourceFilename);
            FtpWebRequest saveRequest = (FtpWebRequest)WebRequest.Create("ftp://" + Program._Configuracao.IPFtp + "/" + sourceFilename);
            saveRequest.Credentials = new NetworkCredential(Program._Configuracao.UsuarioFtp, Program._Configuracao.SenhaFtp);
            saveRequest.Method = WebRequestMethods.Ftp.DownloadFile;
            saveRequest.UseBinary = true;
            using (FtpWebResponse resp = (FtpWebResponse)saveRequest.GetResponse())
            {
                using (Stream respStream = resp.GetResponseStream())
                using (FileStream fs = fi.OpenWrite())
                {
                    try
                    {
                        byte[] buffer = new byte[2048];
                        int bytesRead = 0;
                        do
                        {
                            bytesRead = respStream.Read(buffer, 0, buffer.Length);
                            fs.Write(buffer, 0, bytesRead);
                        }
                        while (bytesRead != 0);
                        respStream.Close();
                        fs.Flush();
                        fs.Close();
                    }
                    catch (Exception)
                    {
                        fs.Close();
                        fi.Delete();
                        throw;
                    }
                    respStream.Close();
                }
                resp.Close();
            }
            return true;
        }


    }
}
