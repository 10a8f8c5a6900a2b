/*
 * Runs a background loop that checks, once a minute, whether newer software versions exist for the
 * products monitored in each licensed database. DisparaThread starts the loop once, guarded by a
 * lock and the threadAtiva flag. Each cycle reads the monitoring records from every connection in
 * DadosLicencaLMP and sends the local versions to the administrative API. It then stamps the
 * verification date and hands the reply to TrataResultadoExecutaConsultaVersaoSoftwareMaisNova.
 * That method downloads each newer file, stores it and records the downloaded version, so later
 * cycles compare against it.
 */
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.TO;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using priralix.iot.cloud.prix.core.API;
using priralix.iot.cloud.prix.core.TOs;
using talnevan.lmp.comuns.Log;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.TOs;
using Alnolor.Componentes.Logger;

namespace talnevan.lmp.comuns.IoT.Threads
{
    internal class ThreadMonitoraDownloadVersaoSoftware : BasisThreadIoT
    {
        /// <summary>
        /// Holds the worker thread created by DisparaThread; a new Thread object is assigned on
        /// each successful start.
        /// </summary>
        Thread threadMonitoraDownloadVersaoSoftware;
        /// <summary>
        /// Keeps the loop and both per-item checks running while true; it is set before Start so
        /// the new thread sees it on its first loop test.
        /// </summary>
        bool threadAtiva;
        /// <summary>
        /// Serialises DisparaThread so that two concurrent calls cannot both see threadAtiva false
        /// and start two loops.
        /// </summary>
        object lockInicializacaoThreadEnvio = new object();

        /// <summary>
        /// backGround is passed to IsBackground, so the default true lets the process exit without
        /// waiting for the loop.
        /// </summary>
        public void DisparaThread(bool backGround = true)
        {
            lock (lockInicializacaoThreadEnvio)
            {
                if (!threadAtiva)
                {
                    try
                    {
                        threadMonitoraDownloadVersaoSoftware = new Thread(ProcessathReadMonitoraDownloadVersaoSoftware);
                        threadMonitoraDownloadVersaoSoftware.Name = "Thread de monitoramento de nova versão de software";
                        threadMonitoraDownloadVersaoSoftware.IsBackground = backGround;
                        threadAtiva = true;
                        threadMonitoraDownloadVersaoSoftware.Start();//Starta a thread
                    }
                    catch (Exception error)
                    {
                        // Resetting the flag after a failed creation or start lets a later call
                        // try again instead of being blocked by a thread that never ran.
                        threadAtiva = false;                        
                        // The process details are written next to the exception text so the log
                        // shows the process state when thread creation failed.
                        string log = MontaLogProcesso(Process.GetCurrentProcess());
                        LoggerLMP.GeraMonitoramentoDownload("Não foi possível criar uma nova thread. " + log + Environment.NewLine + error.Message + Environment.NewLine
                                 + error.StackTrace, CategoriaLogAplicacao.Erro);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread until threadAtiva is false, sleeping one second per pass so
        /// the timers below are checked about once a second.
        /// </summary>
        public void ProcessathReadMonitoraDownloadVersaoSoftware()
        {
            try
            {
                LoggerLMP.GeraMonitoramentoDownload("Thread Monitora Download Versao Software iniciada.", CategoriaLogAplicacao.InfoConnection);
            }
            catch (Exception e)
            {
                LoggerLMP.GeraMonitoramentoDownload("Erro na Thread Monitora Download - " + e.ToString() + Environment.NewLine, CategoriaLogAplicacao.Erro);
            }

            // Measures the time since the last API cycle; a stopped watch means no cycle has run
            // yet.
            var esperaApiRealizar = new Stopwatch();
            // Limits the "still running" heartbeat log to once every ten minutes, with the first
            // one written on the first pass.
            var logPulsoThread = new Stopwatch();

            //Intervalo entre verificacoes
            var esperaVerificacaoSegundos = 60;

            while (threadAtiva)
            {
                try
                {
                    #region Gerar Log Pulso de atividade
                    // On the first pass the watch is not running, so the heartbeat is logged at
                    // once and the watch starts.
                    if (!logPulsoThread.IsRunning || logPulsoThread.Elapsed.TotalMinutes >= 10)
                    {
                        LoggerLMP.GeraMonitoramentoDownload("Log de Atividade: Thread threadMonitoraDownloadVersaoSoftware em execução.", CategoriaLogAplicacao.InfoConnection);
                        logPulsoThread.Restart();
                    }
                    #endregion

                    ///Verifica nas configurações de integração se tem algo para MD-Plus
                    ///e acessa o banco de dados para recuperar o máximo de informações possíveis
                    if (!esperaApiRealizar.IsRunning || ((esperaApiRealizar.Elapsed.TotalSeconds > esperaVerificacaoSegundos) && IotAtivo))
                    {
                        // A new API client is built for each cycle with the current proxy
                        // settings, and its log events are routed to ApiCall_OnErro until the
                        // finally block removes the handler.
                        var apiCallAdmin = new ApiCallAdministrativo(HelperLMP.MontaProxySettingsLMP(), Debugger.IsAttached);
                        apiCallAdmin.OnGeraLog += ApiCall_OnErro;
                        try
                        {
                            // Each licensed connection is handled in turn, and each has its own
                            // catch, so a failure in one database does not stop the others.
                            foreach (var conexaoLMP in DadosLicencaLMP)
                            {
                                // Returning here leaves the whole thread method, and the finally
                                // below still restarts the cycle timer and removes the log
                                // handler.
                                if (!threadAtiva) return;
                                try
                                {
                                //Valida se a configuração está preenchida.
                                if (!String.IsNullOrEmpty(conexaoLMP.ConfiguracaoIntegracao) &&
                                    !String.IsNullOrEmpty(conexaoLMP.StringConexao))
                                {
                                    // The monitoring business object is scoped to one connection
                                    // and disposed after its records are read and updated.
                                    using (var mvsNgc = new MonitoramentoVersaoSoftwareNegocio())
                                    {
                                        mvsNgc.StringConexao = conexaoLMP.StringConexao;
                                        //Captura das Configurações de Monitoramento
                                        List<MonitoramentoDownloadTO> listaProdutosMonitorados =
                                            mvsNgc.CarregaEntidades<MonitoramentoDownloadTO>(String.Empty);

                                        //Preenche informações do Monitoramento
                                        List<InfoVersaoSoftwareTO> listaVersoesLocais = new List<InfoVersaoSoftwareTO>();
                                        // Builds one product and local-version pair per monitoring
                                        // record; the local version is the last version
                                        // downloaded, which is empty until a download succeeds.
                                        foreach (MonitoramentoDownloadTO monitoramentoItem in listaProdutosMonitorados)
                                        {
                                            listaVersoesLocais.Add(new InfoVersaoSoftwareTO()
                                            {
                                                Produto = monitoramentoItem.Produto,
                                                VersaoLocal = monitoramentoItem.UltimaVersaoDownload
                                            });
                                        }

                                        ///Fazendo uso da API via Http
                                        var retornoAPI = apiCallAdmin.ExecutaConsultaVersaoSoftwareMaisNova(listaVersoesLocais);

                                        // The verification date is saved before the reply is
                                        // examined, so it advances even when the API reports a
                                        // failure.
                                        AtualizaDataUltimaVerificacao(mvsNgc, listaProdutosMonitorados);

                                        TrataResultadoExecutaConsultaVersaoSoftwareMaisNova(retornoAPI, conexaoLMP, apiCallAdmin);
                                    }
                                }
                                }
                                catch (Exception erroLoja)
                                {
                                    LoggerLMP.GeraMonitoramentoDownload("Erro na Thread Monitora Download" + erroLoja.ToString() + Environment.NewLine, CategoriaLogAplicacao.Erro);
                                }
                            }
                        }
                        finally
                        {
                            // Restarting in finally starts the 60-second wait even after an error,
                            // so a failing API is retried once a minute rather than every second.
                            esperaApiRealizar.Restart();
                            apiCallAdmin.OnGeraLog -= ApiCall_OnErro;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Errors outside the per-connection handling, such as building the API client,
                    // are logged, and the loop continues after the usual delay.
                    String erro = e.ToString();
                    LoggerLMP.GeraMonitoramentoDownload("Erro na Thread Monitora Download" + erro + Environment.NewLine, CategoriaLogAplicacao.Erro);
                }

                // Por requisito de prerformance MD
                Thread.Sleep(1000); //Delay fixo para Thread uma vez por segundo
            }
        }

        /// <summary>
        /// Stamps the current time on each monitored product's record, located by the product
        /// enum's integer value in MVS_PRODUTO_ID; products without a matching record are skipped.
        /// </summary>
        private static void AtualizaDataUltimaVerificacao(MonitoramentoVersaoSoftwareNegocio mvsNgc, List<MonitoramentoDownloadTO> listaProdutosMonitorados)
        {
            foreach (var configuracaoMonitoramento in listaProdutosMonitorados)
            {
                // Localiza returns whether a record was found and loads it into Entidade, which
                // Salva then writes back.
                if (mvsNgc.Localiza("MVS_PRODUTO_ID", ((int)configuracaoMonitoramento.Produto).ToString()))
                {
                    mvsNgc.Entidade.DataUltimaVefificacao = System.DateTime.Now;
                    mvsNgc.Salva();
                }
            }
        }

        /// <summary>
        /// Does nothing when the reply reports failure; otherwise it treats RetornoObj as the list
        /// of versions returned by the cloud.
        /// </summary>
        private void TrataResultadoExecutaConsultaVersaoSoftwareMaisNova(DadosRetornoAPI retornoAPI, DadoLicencaLMP conexaoLMP, ApiCallAdministrativo apiCall)
        {
            ///Posso ter mais de um produto para verificar a atualização
            /// Busco a lista de produto e valido a última atualização (deverá ser por produto
            if (retornoAPI.Sucesso)
            {
                List<InfoVersaoSoftwareTO> listaVersaoNovaResultado = retornoAPI.RetornoObj as List<InfoVersaoSoftwareTO>;

                //Valida se tem software MAIS ATUAL, executando o download.
                //Caso consiga, atualizar o monitoramento do Produto.
                foreach (InfoVersaoSoftwareTO infoSoftwareTO in listaVersaoNovaResultado)
                {
                    if (!threadAtiva) return;

                    //Valida se tem algo para Atualizar:
                    bool temAtualizacao = String.IsNullOrEmpty(infoSoftwareTO.VersaoLocal);
                    // An empty local version means nothing was downloaded yet, so the product is
                    // updated whatever the cloud version is; otherwise ComparaVersoesApp must
                    // return a positive value.
                    if (!temAtualizacao)
                        temAtualizacao = MetodosShared.ComparaVersoesApp(infoSoftwareTO.VersaoCloud, infoSoftwareTO.VersaoLocal) > 0;


                    if (temAtualizacao)
                    {
                        // The file is requested by the version identifier the cloud returned, not
                        // by product, and a failed download is skipped until the next cycle.
                        DadosRetornoAPI retornoDownload = apiCall.ExecutaDownloadVersaoSoftwareZ(infoSoftwareTO.VersaoSoftwareId);
                        if (retornoDownload.Sucesso)
                        {
                            FileBase64ContainerTO downloadFileTO = retornoDownload.RetornoObj as FileBase64ContainerTO;
                            // The file content arrives Base64-encoded and is stored as raw bytes
                            // in the Arquivo field.
                            byte[] conteudoBinarioArquivo = Convert.FromBase64String(downloadFileTO.FileContent);

                            using (var versaoSoftwareNegocio = new VersaoSoftwareNegocio())
                            {
                                versaoSoftwareNegocio.StringConexao = conexaoLMP.StringConexao;
                                // Se já existe uma versão armazenada, excluir ela para evitar acúmulo de espaço no banco de dados
                                if (versaoSoftwareNegocio.Localiza("VSF_VERSAO_ID", infoSoftwareTO.VersaoSoftwareId.ToString()))
                                    versaoSoftwareNegocio.Exclui();
                                // Novo starts a fresh record after any stored copy with the same
                                // version identifier was removed, so each version is kept at most
                                // once.
                                versaoSoftwareNegocio.Novo();
                                versaoSoftwareNegocio.Entidade.Arquivo = conteudoBinarioArquivo;
                                versaoSoftwareNegocio.Entidade.CRC = downloadFileTO.CRC;
                                versaoSoftwareNegocio.Entidade.Produto = infoSoftwareTO.Produto;
                                versaoSoftwareNegocio.Entidade.Versao = downloadFileTO.Versao;
                                versaoSoftwareNegocio.Entidade.VersaoSoftwareId = downloadFileTO.VersaoSoftawareId;
                                versaoSoftwareNegocio.Entidade.NomeArquivo = downloadFileTO.FileName;
                                versaoSoftwareNegocio.Entidade.Data = DateTime.Now;
                                versaoSoftwareNegocio.Entidade.DataImplantacao = downloadFileTO.DataImplantacao;
                                versaoSoftwareNegocio.Salva();

                                // The monitoring record is updated only after the file is saved,
                                // so a failed save leaves the old local version and the download
                                // is repeated next cycle.
                                using (var mvsNgc = new MonitoramentoVersaoSoftwareNegocio())
                                {
                                    mvsNgc.StringConexao = conexaoLMP.StringConexao;
                                    if (mvsNgc.Localiza("MVS_PRODUTO_ID", ((int)infoSoftwareTO.Produto).ToString()))
                                    {
                                        // Storing the downloaded version makes the next cycle send
                                        // it as VersaoLocal, which stops the same version being
                                        // fetched again.
                                        mvsNgc.Entidade.UltimaVersaoDownload = downloadFileTO.Versao;
                                        mvsNgc.Salva();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes every log event raised by the API client at the critical category, using the text
        /// built by the event's MontaLog.
        /// </summary>
        private void ApiCall_OnErro(object sender, cloud.zalvivik.comuns.portable.EventArgsShared.LogEventArgs e)
        {
            LoggerLMP.GeraMonitoramentoDownload(e.MontaLog(), CategoriaLogAplicacao.LogCritico);
        }
    }
}
