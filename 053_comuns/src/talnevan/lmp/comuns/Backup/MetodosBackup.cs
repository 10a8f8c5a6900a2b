/*
 * Creates a SQL Server backup of the licensed database, checks it, zips it together with any
 * configured extra folders, uploads it to the cloud in Base64 frames, and records when each backup
 * configuration last finished. ExecutaBackup reads the backup settings from the licence payload
 * and clears old local files with LimpaBackUpsAntigos. It then runs FazBackupBD,
 * VerificaIntegridadeBackup and MontaArquivoFinalZipado in that order and returns a container that
 * the caller passes to EnviaArquivoBackupParaCloud. That method splits the zip into frames, sends
 * each one with retries, collects the cloud's reply for each frame in the static md5s list, and
 * then posts the final save request. ConsultaBackupSalvo later confirms the save, deletes the
 * local files and updates UltimoBackup.json, which VerificaUltimoBackupRealizado reads.
 */
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using cloud.zalvivik.LMP.Shared.API;
using cloud.zalvivik.LMP.Shared.TO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using talnevan.lmp.comuns.TOs;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

namespace talnevan.lmp.comuns.Backup
{
    public static class MetodosBackup
    {
        /// <summary>
        /// Deletes local backup leftovers from pastaTmp in two passes and logs each deletion or
        /// failure; a file that cannot be deleted is logged and the loop goes on, so this method
        /// only throws if the folder itself cannot be listed.
        /// </summary>
        public static void LimpaBackUpsAntigos(string pastaTmp, string inicialBanco, int idAssinatura)
        {
            // First pass: any file whose name contains ".bak" after the dot, such as "x.bak" or
            // "x.bak.old", is removed whatever database it belongs to.
            foreach (string arquivo in Directory.GetFiles(pastaTmp, "*.bak*"))
            {
                try
                {
                    File.Delete(arquivo);
                    LoggerEventoBackup.GeraEvento("Arquivo de backup local removido: " + arquivo + ".", MethodBase.GetCurrentMethod().Name, "LoggerBackup", idAssinatura, CategoriaLogAplicacao.Informativo);
                }
                catch (Exception ex)
                {
                    LoggerEventoBackup.GeraEvento("Erro ao remover o arquivo de backup local: " + arquivo + ", Erro: " + ex.Message, MethodBase.GetCurrentMethod().Name, "LoggerBackup", idAssinatura, CategoriaLogAplicacao.Falhas);
                }
            }

            // Second pass lists the folder again, so files removed above are not seen twice; here
            // only names that begin with inicialBanco are removed. ExecutaBackup passes
            // "<catalog>_bkp_", which also matches zips from earlier runs.
            foreach (string arquivo in Directory.GetFiles(pastaTmp, "*"))
            {
                if (Path.GetFileName(arquivo).StartsWith(inicialBanco))
                {
                    try
                    {
                        File.Delete(arquivo);
                        LoggerEventoBackup.GeraEvento("Arquivo de backup local removido: " + arquivo + ".", MethodBase.GetCurrentMethod().Name, "LoggerBackup", idAssinatura, CategoriaLogAplicacao.Informativo);
                    }
                    catch (Exception ex)
                    {
                        LoggerEventoBackup.GeraEvento("Erro ao remover o arquivo de backup local: " + arquivo + ", Erro: " + ex.Message, MethodBase.GetCurrentMethod().Name, "LoggerBackup", idAssinatura, CategoriaLogAplicacao.Falhas);
                    }
                } 
            }

        }

        /// <summary>
        /// Process-wide list of the cloud's reply for each accepted frame.
        /// EnviaArquivoBackupParaCloud resets it before the first frame, EnviaFrameAndamento
        /// appends to it, and it is copied into ListaCaminhosFrame after the last frame. It is null
        /// until the first upload starts.
        /// </summary>
        static List<string> md5s = null;

        static List<string> Getmd5s()
        {
            return md5s;
        }

        static void Setmd5s(List<string> s)
        {
            md5s = s;
        }

        /// <summary>
        /// Builds the local backup zip for the database named in dadoLicencaLMP.StringConexao. It
        /// returns the filled container when the integrity check passes, and null when the check
        /// fails or the temp folder is unusable. When the .bak was not produced, or an exception is
        /// caught, it returns the empty container created below, not null.
        /// </summary>
        public static ContainerEnvioBackup ExecutaBackup(DadoLicencaLMP dadoLicencaLMP)
        {

            ContainerEnvioBackup containerEnvioBackupFinal = new ContainerEnvioBackup();

            try
            {
                // The backup settings (temp folder, extra folders, ids, upload limit) come from
                // the licence blob, which is Base64-encoded and zipped, not from separate
                // configuration.
                ContainerConfigBackup config = MetodosShared.UnzipObjFromBase64<ContainerLicencasLMP>(dadoLicencaLMP.LicencasAtuais).ConfigBackups;

                string tmp = config.LocalTemporario;
                // Distinct keeps a folder that is listed twice from adding its files to the zip
                // twice.
                List<String> pastasBKP = config.pastas.Distinct().ToList();
                String bkPath = null;
                String partialFileName = null;
                String fullPathBkp = null;
                String arquivoBancoBkp = null;
                ContainerEnvioBackup containerEnvioBackup;

                if (ValidaCaminho(tmp))
                {
                    SqlConnectionStringBuilder conStrBuilder = new SqlConnectionStringBuilder(dadoLicencaLMP.StringConexao);
                    // For example, catalog "Vendas" gives "Vendas_bkp_" followed by the local time
                    // as 14 digits, plus "_Manual" for a manual request. The ".bak" and ".zip"
                    // files share this stem, and ConsultaBackupSalvo depends on that when it swaps
                    // ".zip" for ".bak".
                    partialFileName = conStrBuilder.InitialCatalog + "_bkp_" + DateTime.Now.ToString("yyyyMMddHHmmss");

                    if (dadoLicencaLMP.PedidoBackupManual)
                    {
                        partialFileName += "_Manual";
                    }

                    // Despite the variable name, this is only a file name; FazBackupBD joins it
                    // with the temp folder.
                    fullPathBkp = partialFileName + ".bak";
                    bkPath = Path.Combine(tmp, partialFileName + ".zip");

                    containerEnvioBackup = new ContainerEnvioBackup();
                    // The new container starts as a copy of the config values, so the same object
                    // carries the config ids and upload limit into the upload and confirmation
                    // steps.
                    MetodosShared.CopiaPropriedades(config, containerEnvioBackup);

                    containerEnvioBackup.NomeArquivoFinal = fullPathBkp;

                    LoggerEventoBackup.GeraEvento(string.Format("Backup iniciado. Config Id: {0}, Backup Id: {1}",
                        config.Id, ((ContainerConfigBackup)containerEnvioBackup).Id),
                        System.Reflection.MethodBase.GetCurrentMethod().Name, "LoggerBackup", config.IdAssinatura, CategoriaLogAplicacao.Informativo);

                    // Removes a zip left under the exact same name; MontaArquivoFinalZipado checks
                    // this again before zipping.
                    if (File.Exists(bkPath))
                    {
                        File.Delete(bkPath);
                    }

                    LoggerEventoBackup.GeraEvento(string.Format("Removendo backups locais antigos da assinatura {0}.", config.IdAssinatura),
                        System.Reflection.MethodBase.GetCurrentMethod().Name, "LoggerBackup", config.IdAssinatura, CategoriaLogAplicacao.Informativo);

                    // Cleanup runs before the new backup is written, so the fresh .bak is not
                    // deleted by the "*.bak*" pass.
                    LimpaBackUpsAntigos(tmp, conStrBuilder.InitialCatalog + "_bkp_", config.IdAssinatura);

                    // Returns the full .bak path, or an empty string when no file was created; the
                    // File.Exists check below handles both cases.
                    arquivoBancoBkp = FazBackupBD(tmp, fullPathBkp, conStrBuilder.InitialCatalog, dadoLicencaLMP.StringConexao, config.IdAssinatura);

                    if (File.Exists(arquivoBancoBkp))
                    {
                        // The zip and its checksum are produced only after SQL Server has verified
                        // the .bak, so an unreadable backup is never packaged.
                        if (VerificaIntegridadeBackup(arquivoBancoBkp, dadoLicencaLMP.StringConexao, config.IdAssinatura))
                        {
                            containerEnvioBackup.ArquivoFinalBackup = MontaArquivoFinalZipado(arquivoBancoBkp, bkPath, config.IdAssinatura, pastasBKP);
                            containerEnvioBackup.MD5Arquivo = MetodosShared.CalculaCRCArquivoStream(containerEnvioBackup.ArquivoFinalBackup);
                            containerEnvioBackupFinal = containerEnvioBackup;
                        }
                        else
                        {
                            LoggerEventoBackup.GeraEvento("Backup " + arquivoBancoBkp + " falhou no teste de integridade.", MethodBase.GetCurrentMethod().Name, "LoggerBackup", config.IdAssinatura, CategoriaLogAplicacao.Informativo);
                            containerEnvioBackupFinal = null;
                        }
                    }
                }
                else
                {
                    LoggerEventoBackup.GeraEvento("Sem caminho válido para efetuar backup, verifique se existe conectividade com o caminho temporário.", MethodBase.GetCurrentMethod().Name, "LoggerBackup", config.IdAssinatura, CategoriaLogAplicacao.Informativo);
                    containerEnvioBackupFinal = null;
                }
            }
            catch (Exception e)
            {
                // The config may not have been read yet when the exception happened, so the
                // subscription id for the log is taken from the licence Id instead.
                LoggerEventoBackup.GeraEvento(e.Message, MethodBase.GetCurrentMethod().Name, "LoggerBackup", VerificaIdentificadorConfiguracao(dadoLicencaLMP), CategoriaLogAplicacao.Falhas);
            }
            return containerEnvioBackupFinal;
        }

        /// <summary>
        /// Runs BACKUP DATABASE into path\nomeArquivoBkp and returns that full path when the file
        /// exists afterwards, otherwise an empty string. The result depends only on whether the
        /// file exists, not on whether the command succeeded.
        /// </summary>
        public static String FazBackupBD(String path, String nomeArquivoBkp, String nomeBD, String stringConexao, int idAssinatura)
        {
            string bkp = string.Empty;
            try
            {
                string arquivoBKP = Path.Combine(path, nomeArquivoBkp);

                //realiza o backup
                using (SqlConnection conn = new SqlConnection(stringConexao))
                {
                    conn.Open();
                    // WITH INIT overwrites any backup sets already in the target file, and
                    // COPY_ONLY leaves the server's regular backup sequence unchanged. The
                    // database name and file are passed as parameters, not concatenated into the
                    // text.
                    using (SqlCommand cmd = new SqlCommand("BACKUP DATABASE @nomeBD TO DISK = @arquivoBKP with init, copy_only", conn))
                    {
                        cmd.Parameters.AddWithValue("@nomeBD", nomeBD ?? string.Empty);
                        cmd.Parameters.AddWithValue("@arquivoBKP", arquivoBKP);
                        // Thirty minutes, because a full backup of a large database can run far
                        // longer than the default command timeout.
                        cmd.CommandTimeout = 1800;

                        // The asynchronous call is polled every 10 ms on the calling thread, so
                        // this method still blocks until the backup finishes; EndExecuteNonQuery
                        // rethrows any SQL error.
                        IAsyncResult x = cmd.BeginExecuteNonQuery();
                        while (!x.IsCompleted)
                        {
                            System.Threading.Thread.Sleep(10);
                        }
                        cmd.EndExecuteNonQuery(x);
                    }

                    conn.Close();
                }

            }
            catch (SqlException e)
            {
                // Only SqlException is caught here; any other exception still runs the finally
                // block and then leaves the method.
                LoggerEventoBackup.GeraEvento(e.Message, MethodBase.GetCurrentMethod().Name, "LoggerBackup", idAssinatura, CategoriaLogAplicacao.Informativo);
            }
            finally
            {
                // The path is rebuilt because the one in the try block is out of scope here. The
                // existence check runs even after an error, so a file written before a failure is
                // still returned.
                string arquivoBKP = Path.Combine(path, nomeArquivoBkp);
                if (File.Exists(arquivoBKP))
                {
                    LoggerEventoBackup.GeraEvento("Arquivo " + arquivoBKP + " gerado.", MethodBase.GetCurrentMethod().Name, "LoggerBackup", idAssinatura, CategoriaLogAplicacao.Informativo);
                    bkp = arquivoBKP;
                }
                else
                {
                    LoggerEventoBackup.GeraEvento("Arquivo " + arquivoBKP + " não foi gerado.", MethodBase.GetCurrentMethod().Name, "LoggerBackup", idAssinatura, CategoriaLogAplicacao.Informativo);
                }
            }
            return bkp;
        }

        /// <summary>
        /// Asks SQL Server to read the backup file with RESTORE VERIFYONLY, which checks that the
        /// backup set is complete and readable without restoring it. Returns true only when the
        /// command finishes without an exception.
        /// </summary>
        public static bool VerificaIntegridadeBackup(String arquivoBKP, String stringConexao, int idAssinatura)
        {
            bool result = false;
            try
            {
                LoggerEventoBackup.GeraEvento("Realizando teste de integridadeBackup backup " + arquivoBKP + ".", MethodBase.GetCurrentMethod().Name, "LoggerBackup", idAssinatura, CategoriaLogAplicacao.Informativo);

                using (SqlConnection conn = new SqlConnection(stringConexao))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("restore verifyonly from disk = @arquivoBKP", conn))
                    {
                        // A null path is sent as an empty string, which makes the server raise an
                        // error that lands in the catch and yields false.
                        cmd.Parameters.AddWithValue("@arquivoBKP", arquivoBKP ?? string.Empty);
                        //força o tempo de execuçao para maior
                        cmd.CommandTimeout = 1800;
                        IAsyncResult x = cmd.BeginExecuteNonQuery();
                        while (!x.IsCompleted)
                        {
                            System.Threading.Thread.Sleep(10);
                        }
                        // If the file fails verification, EndExecuteNonQuery throws a
                        // SqlException, so result stays false.
                        cmd.EndExecuteNonQuery(x);

                        LoggerEventoBackup.GeraEvento("Integridade backup " + arquivoBKP + " efetuado.", MethodBase.GetCurrentMethod().Name, "LoggerBackup", idAssinatura, CategoriaLogAplicacao.Informativo);
                        result = true;
                    }
                    conn.Close();
                }
            }
            catch (SqlException e)
            {
                result = false;
                // Exceptions other than SqlException are not caught here and reach the catch in
                // ExecutaBackup.
                LoggerEventoBackup.GeraEvento(e.Message, MethodBase.GetCurrentMethod().Name, "LoggerBackup", idAssinatura, CategoriaLogAplicacao.Falhas);
            }
            return result;
        }

        /// <summary>
        /// Zips the .bak together with every file under each existing folder in pastasBkp,
        /// recursively, into nomeArqZip. The zip path is returned even when zipping failed, so
        /// callers must not treat the return value as proof that the file exists.
        /// </summary>
        public static string MontaArquivoFinalZipado(String arquivoBkp, String nomeArqZip, int idAssinatura, List<string> pastasBkp = null)
        {
            try
            {
                LoggerEventoBackup.GeraEvento("Montando arquivo final: arquivo: " + arquivoBkp + ".", MethodBase.GetCurrentMethod().Name, "LoggerBackup", idAssinatura, CategoriaLogAplicacao.Informativo);

                if (File.Exists(nomeArqZip))
                {
                    File.Delete(nomeArqZip);
                }

                List<String> arquivosParaZipar = new List<String>();
                arquivosParaZipar.Add(arquivoBkp);

                if (pastasBkp != null)
                {
                    foreach (String s in pastasBkp)
                    {
                        // Missing folders are skipped without a log entry, so an unreachable
                        // folder does not stop the backup.
                        if (Directory.Exists(s))
                        {
                            foreach (String f in Directory.GetFiles(s, "*.*", SearchOption.AllDirectories))
                            {
                                arquivosParaZipar.Add(f);
                            }
                        }
                    }
                }


                ZipUtil.AddToZipFile(nomeArqZip, arquivosParaZipar, String.Empty, null, false);
            }
            catch (Exception ex)
            {
                LoggerEventoBackup.GeraEvento(ex.Message, MethodBase.GetCurrentMethod().Name, "LoggerBackup", idAssinatura, CategoriaLogAplicacao.Falhas);
            }
            // The .bak is not deleted after zipping; ConsultaBackupSalvo removes it after the
            // cloud confirms the save.
            return nomeArqZip;
        }

        /// <summary>
        /// Uploads ArquivoFinalBackup in frames of LimiteUploadPacote KB, sending the frames in
        /// order and stopping at the first frame that still fails after retries, or when
        /// threadsAtivas becomes false. When every frame is accepted, it returns the result of the
        /// final save request.
        /// </summary>
        public static ResultCallApi EnviaArquivoBackupParaCloud(ContainerEnvioBackup containerEnvioBackup, ref bool threadsAtivas)
        {
            ResultCallApi step = new ResultCallApi();
            try
            {
                // The limit is given in KB: 512 gives 524288-byte frames. A limit of 0 makes the
                // division below throw, which the catch turns into Sucesso = false.
                long totalLength = ((ContainerConfigBackup)containerEnvioBackup).LimiteUploadPacote * 1024;
                LoggerEventoBackup.GeraEvento("Quebrando o backup: " + containerEnvioBackup.ArquivoFinalBackup + "  em chunks.", MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)containerEnvioBackup).IdAssinatura, CategoriaLogAplicacao.Informativo);
                if (File.Exists(containerEnvioBackup.ArquivoFinalBackup))
                {
                    // The reply list is reset here so that it holds only the frames of this
                    // upload.
                    Setmd5s(new List<string>());
                    FileInfo fi = new FileInfo(containerEnvioBackup.ArquivoFinalBackup);
                    containerEnvioBackup.TamanhoArquivo = fi.Length;
                    // Rounds up: a 1,200,000-byte file with 524,288-byte frames gives 2 full
                    // frames plus 151,424 bytes, so 3 frames. An empty file gives 0 frames, and
                    // the loop sends nothing.
                    containerEnvioBackup.QtdFrames = fi.Length / totalLength;
                    if (fi.Length % totalLength != 0)
                    {
                        containerEnvioBackup.QtdFrames++;
                    }

                    LoggerEventoBackup.GeraEvento($"Quebrado em {containerEnvioBackup.QtdFrames} frames.", MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)containerEnvioBackup).IdAssinatura, CategoriaLogAplicacao.Informativo);

                    long bytesLidos = 0L;
                    long read = 0L;
                    for (int i = 0; i < containerEnvioBackup.QtdFrames; i++)
                    {
                        // Because threadsAtivas is passed by ref, it is read again before each
                        // frame, and another thread can stop the upload between frames.
                        if (!threadsAtivas)
                        {
                            step.Sucesso = false;
                            break;
                        }
                        if (i == 0)
                        {
                            // The start time is set only on the first frame, so retries of later
                            // frames do not move it.
                            containerEnvioBackup.HoraInicio = DateTime.UtcNow;
                        }
                        // Every frame is full size except the last, which takes only what remains:
                        // 151,424 bytes in the example above.
                        if (fi.Length - bytesLidos > totalLength)
                        {
                            read = totalLength;
                        }
                        else
                        {
                            read = fi.Length - bytesLidos;
                        }
                        byte[] array = new byte[read];
                        // The file is opened again for each frame and the reading position is
                        // moved to bytesLidos, so no handle stays open while the frame is being
                        // sent.
                        using (FileStream fs = new FileStream(containerEnvioBackup.ArquivoFinalBackup, FileMode.Open))
                        {
                            fs.Seek(bytesLidos, SeekOrigin.Begin);
                            fs.Read(array, 0, (int)read);
                            // The checksum, index, Base64 content, size and offset are written
                            // into the shared container before sending, so each request carries
                            // only the current frame's data.
                            containerEnvioBackup.MD5Frame = MetodosShared.CalculaCRCByteArray(array);
                            containerEnvioBackup.Frame = i;
                            containerEnvioBackup.ConteudoFrame = MetodosShared.ByteToBase64(array);
                            containerEnvioBackup.TamanhoFrame = (int)read;
                            containerEnvioBackup.BytesLidos = (int)bytesLidos;
                            LoggerEventoBackup.GeraEvento($"Preparando frame {containerEnvioBackup.Frame + 1} para envio...", MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)containerEnvioBackup).IdAssinatura, CategoriaLogAplicacao.Informativo);
                            step.Sucesso = EnviaArquivosBackupParaCloud(containerEnvioBackup);

                            if (!step.Sucesso)
                            {
                                break;
                            }
                            // The offset moves forward only after the frame is accepted; a failed
                            // frame breaks out of the loop first.
                            bytesLidos += read;
                        }
                    }
                    if (step.Sucesso)
                    {
                        containerEnvioBackup.ListaCaminhosFrame = Getmd5s();
                        LoggerEventoBackup.GeraEvento("Todos os frames foram recebidos com sucesso pela Cloud.", MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)containerEnvioBackup).IdAssinatura, CategoriaLogAplicacao.Informativo);
                        // The save request replaces step, so the caller sees the result of that
                        // request, not of the frame uploads.
                        step = EnviaPedidoPlanoContingenciaBackup(containerEnvioBackup);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerEventoBackup.GeraEvento(e.Message, MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)containerEnvioBackup).IdAssinatura, CategoriaLogAplicacao.Falhas);
                step.Sucesso = false;
            }
            return step;
        }

        /// <summary>
        /// Tries to send the current frame up to tentativasMax times and returns true at the first
        /// success. Each failed attempt is logged and followed by a 5-second pause, including the
        /// last one, so three failures take at least 15 seconds. A value of 0 returns false without
        /// sending.
        /// </summary>
        public static bool EnviaArquivosBackupParaCloud(ContainerEnvioBackup containerEnvioBackup, int tentativasMax = 3)
        {
            bool envioFinal = false;
            for (int tentativaAtual = 0; tentativaAtual < tentativasMax; tentativaAtual++)
            {
                try
                {
                    // EnviaFrameAndamento catches its own errors and returns false, so this catch
                    // only sees exceptions thrown outside it.
                    if (EnviaFrameAndamento(containerEnvioBackup))
                    {
                        envioFinal = true;
                        break;
                    }
                }
                catch (Exception e)
                {
                    LoggerEventoBackup.GeraEvento($"Erro ao gerar pedido de envio do arquivo para cloud. Na tentativa : {tentativaAtual}, erro {e.Message}", MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)containerEnvioBackup).IdAssinatura, CategoriaLogAplicacao.Falhas);
                    envioFinal = false;
                }
                LoggerEventoBackup.GeraEvento("Tentando reenviar", MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)containerEnvioBackup).IdAssinatura, CategoriaLogAplicacao.Falhas);
                System.Threading.Thread.Sleep(5000);
            }
            return envioFinal;
        }

        /// <summary>
        /// Sends one frame to the cloud endpoint chosen by the AmbienteIoT registry value: "DEV",
        /// "HOMOLOG", or any other value, including none, for the production token. It returns the
        /// API's Sucesso flag.
        /// </summary>
        static bool EnviaFrameAndamento(ContainerEnvioBackup comprimidoEnvio)
        {
            bool returnFrame = false;
            try
            {
                ConfiguracaoLMP configuracaoLMP = new ConfiguracaoLMP();
                configuracaoLMP.LeRegistro();
                ProxySettingsTO proxy = HelperLMP.MontaProxySettingsLMP();
                ResultCallApi resultado;
                switch (configuracaoLMP.AmbienteIoT)
                {
                    case "DEV":
                        resultado = LMPApiCall.ExecutaApiRecebeArquivoIntermediario(Constantes.RecebeBackupIntermediarioFunctionTokenDev, comprimidoEnvio, proxy);
                        break;
                    case "HOMOLOG":
                        resultado = LMPApiCall.ExecutaApiRecebeArquivoIntermediario(Constantes.RecebeBackupIntermediarioFunctionTokenHomolog, comprimidoEnvio, proxy);
                        break;
                    default:
                        resultado = LMPApiCall.ExecutaApiRecebeArquivoIntermediario(Constantes.RecebeBackupIntermediarioFunctionTokenOficial, comprimidoEnvio, proxy);
                        break;
                }
                // The return value follows only Sucesso, while the frame's reply is added to md5s
                // only when the HTTP status is also a success.
                returnFrame = resultado.Sucesso;
                if (resultado.IsSuccessStatusCode && resultado.Sucesso)
                {
                    LoggerEventoBackup.GeraEvento($"Frame {comprimidoEnvio.Frame + 1} recebido na Cloud.", MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)comprimidoEnvio).IdAssinatura, CategoriaLogAplicacao.Informativo);
                    // Getmd5s() is null unless EnviaArquivoBackupParaCloud has reset the list; the
                    // resulting exception is caught below and the frame counts as failed.
                    Getmd5s().Add(resultado.Retorno);
                }
                else
                {
                    LoggerEventoBackup.GeraEvento(resultado.Erro.ToString(), MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)comprimidoEnvio).IdAssinatura, CategoriaLogAplicacao.Informativo);
                }
            }
            catch (Exception e)
            {
                LoggerEventoBackup.GeraEvento(e.Message, MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)comprimidoEnvio).IdAssinatura, CategoriaLogAplicacao.Falhas);
            }
            return returnFrame;
        }

        /// <summary>
        /// Posts the request to save the whole upload, after all frames were accepted, to the
        /// endpoint chosen by environment in the same way as EnviaFrameAndamento. Returns the API
        /// result, or a new empty ResultCallApi if the call throws before assigning one.
        /// </summary>
        static ResultCallApi EnviaPedidoPlanoContingenciaBackup(ContainerEnvioBackup comprimidoEnvio)
        {
            ResultCallApi returnFrame = new ResultCallApi();
            try
            {
                ConfiguracaoLMP configuracaoLMP = new ConfiguracaoLMP();
                configuracaoLMP.LeRegistro();
                ProxySettingsTO proxy = HelperLMP.MontaProxySettingsLMP();

                switch (configuracaoLMP.AmbienteIoT)
                {
                    case "DEV":
                        returnFrame = LMPApiCall.ExecutaApiPostaPedidoSalvarBackup(Constantes.PedidoSalvaBackupFunctionTokenDev, comprimidoEnvio, proxy);
                        break;
                    case "HOMOLOG":
                        returnFrame = LMPApiCall.ExecutaApiPostaPedidoSalvarBackup(Constantes.PedidoSalvaBackupFunctionTokenHomolog, comprimidoEnvio, proxy);
                        break;
                    default:
                        returnFrame = LMPApiCall.ExecutaApiPostaPedidoSalvarBackup(Constantes.PedidoSalvaBackupFunctionTokenOficial, comprimidoEnvio, proxy);
                        break;
                }

                if (returnFrame.IsSuccessStatusCode && returnFrame.Sucesso)
                {
                    LoggerEventoBackup.GeraEvento("Lote finalizado. Arquivo de backup enviado para a cloud: ", MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)comprimidoEnvio).IdAssinatura, CategoriaLogAplicacao.Informativo);
                }
                else
                {
                    LoggerEventoBackup.GeraEvento(returnFrame.MsgErro, MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)comprimidoEnvio).IdAssinatura, CategoriaLogAplicacao.Informativo);
                }
            }
            catch (Exception e)
            {
                LoggerEventoBackup.GeraEvento(e.Message, MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)comprimidoEnvio).IdAssinatura, CategoriaLogAplicacao.Falhas);
            }
            return returnFrame;
        }

        /// <summary>
        /// Creates the folder when it is missing and then reports whether it exists. A path that
        /// cannot be created, such as an unreachable share, throws instead of returning false.
        /// </summary>
        public static bool ValidaCaminho(String caminho)
        {
            if (!Directory.Exists(caminho))
            {
                Directory.CreateDirectory(caminho);
            }

            return Directory.Exists(caminho);
        }

        /// <summary>
        /// Asks the cloud whether the uploaded backup was saved. On confirmation it deletes the
        /// local zip and its matching .bak and records the time for this config Id. Returns the
        /// API's Sucesso flag, or false when an exception is caught.
        /// </summary>
        public static bool ConsultaBackupSalvo(ContainerEnvioBackup pedidoBackup)
        {
            bool success = false;
            try
            {
                var resultado = new ResultCallApi();

                ConfiguracaoLMP configuracaoLMP = new ConfiguracaoLMP();
                configuracaoLMP.LeRegistro();
                ProxySettingsTO proxy = HelperLMP.MontaProxySettingsLMP();

                switch (configuracaoLMP.AmbienteIoT)
                {
                    case "DEV":
                        resultado = LMPApiCall.ExecutaApiConsultaHistoricoBackupSalvo(Constantes.ConsultaHistoricoTarefaSalvaBackupFunctionTokenDev, pedidoBackup, proxy);
                        break;
                    case "HOMOLOG":
                        resultado = LMPApiCall.ExecutaApiConsultaHistoricoBackupSalvo(Constantes.ConsultaHistoricoTarefaSalvaBackupFunctionTokenHomolog, pedidoBackup, proxy);
                        break;
                    default:
                        resultado = LMPApiCall.ExecutaApiConsultaHistoricoBackupSalvo(Constantes.ConsultaHistoricoTarefaSalvaBackupFunctionTokenOficial, pedidoBackup, proxy);
                        break;
                }

                if (resultado.IsSuccessStatusCode && resultado.Sucesso)
                {
                    LoggerEventoBackup.GeraEvento("Backup salvo com sucesso na cloud.", MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)pedidoBackup).IdAssinatura, CategoriaLogAplicacao.Informativo);

                    if (System.IO.File.Exists(pedidoBackup.ArquivoFinalBackup))
                        System.IO.File.Delete(pedidoBackup.ArquivoFinalBackup);

                    // Relies on the shared stem set in ExecutaBackup: "<stem>.zip" becomes
                    // "<stem>.bak" in the same folder. Replace changes every ".zip" in the path,
                    // not only the extension.
                    string BKPHashName = pedidoBackup.ArquivoFinalBackup.Replace(".zip", ".bak");
                    if (System.IO.File.Exists(BKPHashName))
                        System.IO.File.Delete(BKPHashName);

                    // The record is written only after the HTTP status and Sucesso both report
                    // success; a Sucesso of true with a failing status still returns true but
                    // records nothing.
                    SalvaUltimoBackupRealizado(((ContainerConfigBackup)pedidoBackup).Id);
                }

                success = resultado.Sucesso;
            }
            catch (Exception ex)
            {
                LoggerEventoBackup.GeraEvento(ex.Message, MethodBase.GetCurrentMethod().Name, "LoggerBackup", ((ContainerConfigBackup)pedidoBackup).IdAssinatura, CategoriaLogAplicacao.Falhas);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Updates UltimoBackup.json in the common data area with the current local time for
        /// backupId, adding an entry if none exists. A file whose JSON is "null" is treated as an
        /// empty list.
        /// </summary>
        public static void SalvaUltimoBackupRealizado(int backupId)
        {
            // Path.Combine with a single element returns that element, so the file name is joined
            // with a literal backslash.
            string arquivoBackup = Path.Combine(new string[]
                {
                    InfoProduto.AreaSalvacaoDadosComum()
                }) + @"\UltimoBackup.json";

            List<InfoBackupRealizado> infoBackups = new List<InfoBackupRealizado>();

            if (File.Exists(arquivoBackup))
            {
                infoBackups = JsonConvert.DeserializeObject<List<InfoBackupRealizado>>(File.ReadAllText(arquivoBackup)) ?? new List<InfoBackupRealizado>();
            }

            InfoBackupRealizado verifica = infoBackups.FirstOrDefault(x => x.IdBackup == backupId);

            if (verifica != null)
            {
                verifica.DataHoraUltimoBackup = DateTime.Now;
            }
            else
            {
                infoBackups.Add(new InfoBackupRealizado(){IdBackup = backupId, DataHoraUltimoBackup = DateTime.Now});
            }

            infoBackups = infoBackups.Where(x => x.IdBackup == x.IdBackup).ToList();

            string json = JsonConvert.SerializeObject(infoBackups, Formatting.Indented);
            File.WriteAllText(arquivoBackup, json);
        }

        /// <summary>
        /// Reads the last backup time for backupId from UltimoBackup.json. When the file or the
        /// entry is missing, it writes an entry dated one day before now and returns it, so a first
        /// check always sees a backup made 24 hours ago.
        /// </summary>
        public static InfoBackupRealizado VerificaUltimoBackupRealizado(int backupId)
        {
            string arquivoBackup = Path.Combine(new string[]
            {
                InfoProduto.AreaSalvacaoDadosComum()
            }) + @"\UltimoBackup.json";

            List<InfoBackupRealizado> infoBackups = new List<InfoBackupRealizado>();

            // With no file, a new one is created that holds only this id.
            if (!File.Exists(arquivoBackup))
            {
                var infoTemp = new InfoBackupRealizado
                {
                    IdBackup = backupId, DataHoraUltimoBackup = DateTime.Now.AddDays(-1)
                };
                infoBackups.Add(infoTemp);
                string jsonArquivo = JsonConvert.SerializeObject(infoBackups, Formatting.Indented);
                File.WriteAllText(arquivoBackup, jsonArquivo);
                return infoTemp;
            }

            infoBackups = JsonConvert.DeserializeObject<List<InfoBackupRealizado>>(File.ReadAllText(arquivoBackup)) ?? new List<InfoBackupRealizado>();
            
            InfoBackupRealizado infoBackup = infoBackups.FirstOrDefault(x => x.IdBackup == backupId);

            // Only a missing id is written back; an entry that already exists is returned without
            // changing the file.
            if (infoBackup == null)
            {
                infoBackup = new InfoBackupRealizado
                {
                    IdBackup = backupId, DataHoraUltimoBackup = DateTime.Now.AddDays(-1)
                };
                infoBackups.Add(infoBackup);
                string json = JsonConvert.SerializeObject(infoBackups, Formatting.Indented);
                File.WriteAllText(arquivoBackup, json);
            }

            return infoBackup;
        }

        /// <summary>
        /// Takes the 8 characters starting at index 4 of the licence Id and converts them to an
        /// int; for example, an Id starting "ABCD12345678" gives 12345678. An Id shorter than 12
        /// characters, or non-digits in that range, makes this throw.
        /// </summary>
        static int VerificaIdentificadorConfiguracao(DadoLicencaLMP s)
        {
            return Convert.ToInt32(s.Id.Substring(4, 8));
        }
    }
}
