/*
 * Runs a background loop that, on the first tick and then about once a minute while IoT is active,
 * checks each licensed database connection for newer versions of monitored software products and
 * stores any newer package locally. DisparaThread starts the loop at most once, guarded by a lock.
 * The threadAtiva flag keeps the loop running, and each pass checks it between items. For each
 * usable connection, the loop reads the monitored products and sends each product with its last
 * downloaded version to the administrative API. It then stamps the check date and hands the API
 * result to TrataResultadoExecutaConsultaVersaoSoftwareMaisNova, which downloads, replaces and
 * records newer packages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using priralix.iot.cloud.prix.core;
using cloud.zalvivik.comuns.portable;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using priralix.iot.cloud.prix.core.API;
using talnevan.lmp.comuns.Negocio;
using cloud.zalvivik.comuns.TO;
using priralix.iot.cloud.prix.core.TOs;
using talnevan.lmp.comuns.TOs;
using cloud.zalvivik.comuns.portable.EventArgsShared;

namespace talnevan.lmp.comuns.IoT.Threads
{
    /// <summary>
    /// Holds its own thread and run flag; connection data, IotAtivo and the log helper come from
    /// BasisThreadIoT.
    /// </summary>
    internal class ThreadMonitoraDownloadUltimaVersaoSoftware : BasisThreadIoT
    {
        /// <summary>
        /// Makes the check of threadAtiva and the thread creation one step, so concurrent callers
        /// cannot start two loops.
        /// </summary>
        private object lockInicializacaoThreadEnvio = new object();
        private Thread threadMonitoraDownloadVersaoSoftware;
        /// <summary>
        /// Becomes true after the first CreateTable and CreateConstraints calls, so later passes
        /// and connections skip them.
        /// </summary>
        private bool integridadaeTabelaMonitoramentoVersaoSoftware = false;

        /// <summary>
        /// Serves both as the "already started" marker for DisparaThread and as the loop's run
        /// condition.
        /// </summary>
        bool threadAtiva;
        public void DisparaThread(bool backGround = true)
        {
            lock (lockInicializacaoThreadEnvio)
            {
                if (!threadAtiva)
                {
                    try
                    {
                        threadMonitoraDownloadVersaoSoftware = new Thread(new ThreadStart(ProcessathReadMonitoraDownloadUltimaVersaoSoftware));
                        threadMonitoraDownloadVersaoSoftware.Name = "Thread de monitoramento da ultima versão de software";
                        // A background thread does not keep the process alive when the foreground
                        // threads end.
                        threadMonitoraDownloadVersaoSoftware.IsBackground = backGround;
                        // Set before Start, because the new thread's while loop would exit at once
                        // if it first saw false.
                        threadAtiva = true;
                        threadMonitoraDownloadVersaoSoftware.Start();
                    }
                    catch (Exception ex)
                    {
                        // Resetting the flag lets a later DisparaThread call try again.
                        threadAtiva = false;
                        string log = MontaLogProcesso(Process.GetCurrentProcess());
                        Log.LoggerLMP.GeraMonitoramentoDownload("Não foi possível criar uma nova thread. " + log + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace, Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO);

                    }
                }
            }
        }

        public void ProcessathReadMonitoraDownloadUltimaVersaoSoftware()
        {
            try
            {
                Log.LoggerLMP.GeraMonitoramentoDownload("Thread Monitora Download Versao Software iniciada.", Alnolor.Componentes.Logger.CategoriaLogAplicacao.LOG);
            }
            catch (Exception exc)
            {
                Log.LoggerLMP.GeraMonitoramentoDownload("Erro na Thread Monitora Download - " + exc.ToString() + Environment.NewLine, Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO);
            }
            // stpDeltaConsulta is not running on the first tick, so the first query runs at once
            // without waiting for IotAtivo.
            Stopwatch stpDeltaConsulta = new Stopwatch();
            Stopwatch stpLog = new Stopwatch();
            // Example: after a restart at 0 s, the next query runs on the first tick past 60 s
            // with IotAtivo true, so at about 61 s; if IotAtivo is false it runs on the first tick
            // after IotAtivo turns true.
            int SegundosDelta = 60;
            while (threadAtiva)
            {
                try
                {
                    // Writes an activity entry on the first tick and then at most once every 10
                    // minutes.
                    if (!stpLog.IsRunning || stpLog.Elapsed.TotalMinutes >= 10)
                    {
                        Log.LoggerLMP.GeraMonitoramentoDownload("Log de Atividade: Thread threadMonitoraDownloadVersaoSoftware em execução.", Alnolor.Componentes.Logger.CategoriaLogAplicacao.LOG);
                        stpLog.Restart();
                    }

                    if (!stpDeltaConsulta.IsRunning || (stpDeltaConsulta.Elapsed.TotalSeconds > SegundosDelta && IotAtivo))
                    {
                        ApiCallAdministrativo apiCall = new ApiCallAdministrativo(HelperLMP.MontaProxySettingsLMP(), System.Diagnostics.Debugger.IsAttached);
                        // A new API client is built for each pass, and the handler is removed in
                        // the finally block so handlers do not pile up.
                        apiCall.OnGeraLog += ApiCall_OnErro;
                        try
                        {
                            foreach (DadoLicencaLMP conexaoLMP in DadosLicencaLMP)
                            {
                                // Stops between connections, so clearing threadAtiva ends a long
                                // pass early.
                                if (!threadAtiva)
                                    return;
                                // Connections lacking either the integration configuration or the
                                // connection string are skipped.
                                if (!string.IsNullOrEmpty(conexaoLMP.ConfiguracaoIntegracao) && !string.IsNullOrEmpty(conexaoLMP.StringConexao))
                                {
                                    using (var mvsNgc = new MonitoramentoVersaoSoftwareNegocio(conexaoLMP.StringConexao))
                                    {
                                        mvsNgc.StringConexao = conexaoLMP.StringConexao;
                                        if (!integridadaeTabelaMonitoramentoVersaoSoftware)
                                        {
                                            mvsNgc.CreateTable();
                                            mvsNgc.CreateConstraints();
                                            integridadaeTabelaMonitoramentoVersaoSoftware = true;
                                        }

                                        var listaProdutosMonitorados = mvsNgc.EncontraSoftwaresMonitoradosUltimaVersao();
                                        // A null product list skips the API call and the date
                                        // stamp for this connection.
                                        if (listaProdutosMonitorados != null)
                                        {
                                            List<InfoVersaoSoftwareTO> listaSoftwaresDesatualizados = new List<InfoVersaoSoftwareTO>();
                                            foreach (MonitoramentoDownloadTO item in listaProdutosMonitorados)
                                            {
                                                listaSoftwaresDesatualizados.Add(new InfoVersaoSoftwareTO()
                                                {
                                                    Produto = item.Produto,
                                                    VersaoLocal = item.UltimaVersaoDownload
                                                });
                                            }

                                            var retornoAPI = apiCall.ExecutaConsultaVersaoSoftwareMaisNova(listaSoftwaresDesatualizados);

                                            // The check date is stamped whether or not the API
                                            // call succeeded, and before its result is handled.
                                            AtualizaDataUltimaVerificacao(mvsNgc, listaProdutosMonitorados);
                                            TrataResultadoExecutaConsultaVersaoSoftwareMaisNova(retornoAPI, conexaoLMP, apiCall);
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // Restarting in finally means an exception also waits out the full 60
                            // s before the next attempt; the outer catch logs it.
                            stpDeltaConsulta.Restart();
                            apiCall.OnGeraLog -= ApiCall_OnErro;
                        }
                    }
                }
                catch (Exception exc)
                {
                    string deviceID = exc.ToString();
                    Log.LoggerLMP.GeraMonitoramentoDownload("Erro na Thread Monitora Download" + deviceID + Environment.NewLine, Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO);
                }

                // Sets a one-second tick, so a stop request or an expired interval is seen within
                // about a second.
                Thread.Sleep(1000);
            }
        }


        /// <summary>
        /// Looks up each product by its enum value as an integer string and sets its last-check
        /// date to now; products with no matching row are skipped.
        /// </summary>
        private static void AtualizaDataUltimaVerificacao(MonitoramentoVersaoSoftwareNegocio mvsNgc, List<MonitoramentoDownloadTO> listaProdutosMonitorados)
        {
            foreach (var produtoMonitorado in listaProdutosMonitorados)
            {
                if (mvsNgc.Localiza("MVS_PRODUTO_ID", ((int)produtoMonitorado.Produto).ToString(), true))
                {
                    mvsNgc.Entidade.DataUltimaVefificacao = DateTime.Now;
                    mvsNgc.Salva();
                }
            }
        }

        private void TrataResultadoExecutaConsultaVersaoSoftwareMaisNova(DadosRetornoAPI retornoAPI, DadoLicencaLMP conexaoLMP, ApiCallAdministrativo apiCall)
        {
            // An unsuccessful result is dropped without a log here, and the products are queried
            // again on the next pass.
            if (retornoAPI.Sucesso)
            {
                List<InfoVersaoSoftwareTO> listaSoftwaresRetornados = retornoAPI.RetornoObj as List<InfoVersaoSoftwareTO>;
                foreach (var versaoSoftware in listaSoftwaresRetornados)
                {
                    if (!threadAtiva)
                        return;
                    // Downloads when no local version is recorded, or when ComparaVersoesApp ranks
                    // the cloud version above the local one with a positive result.
                    bool efetuarDownload = string.IsNullOrEmpty(versaoSoftware.VersaoLocal);
                    if (!efetuarDownload)
                        efetuarDownload = MetodosShared.ComparaVersoesApp(versaoSoftware.VersaoCloud, versaoSoftware.VersaoLocal) > 0;


                    if (efetuarDownload)
                    {
                        // A failed download leaves UltimaVersaoDownload unchanged, so the product
                        // is offered again on the next pass.
                        var retornoDownload = apiCall.ExecutaDownloadVersaoSoftwareZ(versaoSoftware.VersaoSoftwareId, false);
                        if (retornoDownload.Sucesso)
                        {
                            var fileContainer = retornoDownload.RetornoObj as FileBase64ContainerTO;
                            // The package arrives as Base64 text and is stored as raw bytes.
                            var arquivo = Convert.FromBase64String(fileContainer.FileContent);
                            using (var vsfNgc = new VersaoSoftwareNegocio())
                            {
                                vsfNgc.StringConexao = conexaoLMP.StringConexao;

                                // An existing row with the same version id is deleted first, so a
                                // repeated download replaces it instead of adding a second copy.
                                if (vsfNgc.Localiza("VSF_VERSAO_ID", versaoSoftware.VersaoSoftwareId.ToString(), true))
                                {
                                    vsfNgc.Exclui();
                                }

                                bool salvou = false;
                                vsfNgc.Novo();
                                vsfNgc.Entidade.Arquivo = arquivo;
                                vsfNgc.Entidade.CRC = fileContainer.CRC;
                                vsfNgc.Entidade.Produto = versaoSoftware.Produto;
                                // Version and id are taken from the downloaded container, not from
                                // the list entry the API returned.
                                vsfNgc.Entidade.Versao = fileContainer.Versao;
                                vsfNgc.Entidade.VersaoSoftwareId = fileContainer.VersaoSoftawareId;
                                vsfNgc.Entidade.NomeArquivo = fileContainer.FileName;
                                vsfNgc.Entidade.Data = DateTime.Now;
                                vsfNgc.Entidade.DataImplantacao = fileContainer.DataImplantacao;

                                // Dependency fields are stored as empty strings.
                                vsfNgc.Entidade.Dependencias_CRC = "";
                                vsfNgc.Entidade.Dependencias_JSON = "";

                                salvou = vsfNgc.Salva();
                                // Only logs the failure with the entity's error messages, and
                                // processing goes on with the next product.
                                if (!salvou)
                                    Log.LoggerLMP.GeraMonitoramentoDownload(string.Format("Houve um erro ao salvar o software versão {0}, {1}  {2} {3}", versaoSoftware.VersaoSoftwareId, vsfNgc.MsgErroNaoTratado, vsfNgc.MsgErroConcorrencia, vsfNgc.MensagemErroCadastro), Alnolor.Componentes.Logger.CategoriaLogAplicacao.LOG);

                                // The product's last downloaded version is updated only when Salva
                                // above succeeded, so a package that was not stored is requested
                                // again on the next pass.
                                using (var mvsNgc = new MonitoramentoVersaoSoftwareNegocio(conexaoLMP.StringConexao))
                                {
                                    mvsNgc.StringConexao = conexaoLMP.StringConexao;
                                    if (salvou && mvsNgc.Localiza("MVS_PRODUTO_ID", ((int)versaoSoftware.Produto).ToString(), true))
                                    {
                                        // This value becomes VersaoLocal in the next pass's
                                        // request, which stops the same version from being
                                        // downloaded again.
                                        mvsNgc.Entidade.UltimaVersaoDownload = fileContainer.Versao;
                                        mvsNgc.Salva();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        #region Eventos api


        /// <summary>
        /// Forwards every log event raised by the API client to the download log at the LOG level.
        /// </summary>
        private void ApiCall_OnErro(object sender, LogEventArgs e)
        {
            Log.LoggerLMP.GeraMonitoramentoDownload(e.MontaLog(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.LOG);
        }


        #endregion Eventos api
    }
}
