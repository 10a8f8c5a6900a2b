/*
 * Runs two polling loops that move monitored software-version requests through a status cycle
 * stored in each licence's database. The first loop takes one pending global request per licence
 * and deletes it. It then sends that store's monitoring rows in status Solicitado to the cloud
 * check API as one zipped Base64 batch, and writes each answer back as VersaoVerificada,
 * SoftwareNoBancoOK, Finalizado or Erro. The second loop picks up rows in VersaoVerificada and
 * compares the cloud CRC with the locally stored version again. On a mismatch it marks the row
 * Baixando, downloads the version through the administrative API, stores it, and ends in
 * SoftwareNoBancoOK or Erro. Both loops share the threadAtiva flag set by DisparaThreads, and the
 * status column is the handoff between them.
 */
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.TO;
using cloud.zalvivik.LMP.Shared.API;
using cloud.zalvivik.MGV.Shared.API;
using cloud.zalvivik.MGV.Shared.TO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using priralix.iot.cloud.prix.core.API;
using priralix.iot.cloud.prix.core.Constantes;
using priralix.iot.cloud.prix.core.Enums;
using priralix.iot.cloud.prix.core.TOs;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.Log;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.TOs;
using Alnolor.Componentes.Logger;

namespace talnevan.lmp.comuns.IoT.Threads
{
    /// <summary>
    /// Uses DadosLicencaLMP, IotAtivo and MontaLogProcesso as members of its BasisThreadIoT base;
    /// each loop walks DadosLicencaLMP and opens its own business objects per licence connection
    /// string.
    /// </summary>
    internal class ThreadsMonitoraDownloadEspecificoVersaoSoftware : BasisThreadIoT
    {
        //****************************************************************************************
        //Porposito: Fica acessando sempre o banco de dados pois pode ter alguma versão pra
        //se fazer o download, efetua o download da n versão de software monitorado
        //***************************************************************************************

        private const string PASTA_VERSOES_SOFTWARE = @"\VersoesSoftware";
        /// <summary>
        /// Runs ProcessaVerificaVersaoDownload, which asks the cloud which version each Solicitado
        /// row should have.
        /// </summary>
        private Thread threadVerificaVersaoDownload;
        /// <summary>
        /// Runs ControleEfetuaDownloadVersao, which downloads the versions the first thread marked
        /// as VersaoVerificada.
        /// </summary>
        private Thread threadEfetuaDownloadVersao;
        /// <summary>
        /// Both loops run while this is true and check it between licences. In this class it is
        /// only set back to false when thread creation fails, which also makes an already started
        /// loop leave at its next check.
        /// </summary>
        private bool threadAtiva;
        /// <summary>
        /// Serialises DisparaThreads, so two concurrent calls cannot both see threadAtiva as false
        /// and start a second pair of threads.
        /// </summary>
        private object lockInicializacaoThreadEnvio = new object();
        /// <summary>
        /// Set after the first CreateConstraints call. The flag is shared by all licences, so only
        /// the first connection that reaches that point gets the constraints.
        /// </summary>
        private bool integridadaeTabelaMonitoramentoVersaoSoftware = false;
        /// <summary>
        /// Same once-only rule for CreateIndex on the verification-request table: only the first
        /// licence connection processed gets the index.
        /// </summary>
        private bool integridadaeTabelaRequisicaoVerificarAtualizacao = false;

        /// <summary>
        /// Dispara a thread para verificar se a versão de software que esta monitorado na LMP
        /// precisa ser atualizada
        /// </summary>
        public void DisparaThreads(bool backGround = true)
        {
            // The check of threadAtiva and the thread creation must happen inside the lock, or a
            // timer calling this twice could start duplicate threads.
            lock (lockInicializacaoThreadEnvio)
            {
                if (!threadAtiva)
                {
                    try
                    {

                        // Both threads are created and started in order inside one try, so a
                        // failure on either one resets threadAtiva for the next attempt.
                        threadVerificaVersaoDownload = new Thread(ProcessaVerificaVersaoDownload);
                        threadVerificaVersaoDownload.Name = "Thread de verificação da versão de software que deverá ser feito o dowload";
                        // With backGround true, these threads do not keep the process alive on
                        // shutdown.
                        threadVerificaVersaoDownload.IsBackground = backGround;
                        // Must be true before Start, because the thread body loops on while
                        // (threadAtiva) and would exit at once if it saw false.
                        threadAtiva = true;
                        threadVerificaVersaoDownload.Start();


                        // The second thread has no ordering dependency on the first at start-up;
                        // it only reacts to rows the first one has moved to VersaoVerificada.
                        threadEfetuaDownloadVersao = new Thread(ControleEfetuaDownloadVersao);
                        threadEfetuaDownloadVersao.Name = "Thread para efetuar o donwload das versões de software requisitadas";
                        threadEfetuaDownloadVersao.IsBackground = backGround;
                        threadAtiva = true;
                        threadEfetuaDownloadVersao.Start();
                    }
                    catch (Exception erro)
                    {
                        //Seta fica como falso para ser disparado novamente na proxima vez que o Timer for
                        //chamar o método que inicia a Thread
                        threadAtiva = false;

                        // Adds current-process details to the log so a thread-creation failure
                        // (for example, resource exhaustion) can be diagnosed.
                        String dadosprocessoAtual = MontaLogProcesso(Process.GetCurrentProcess());

                        LoggerLMP.GeraMonitoramentoDownload("Não foi possível criar uma nova thread. " + dadosprocessoAtual + Environment.NewLine +
                            erro.Message + Environment.NewLine + erro.StackTrace, CategoriaLogAplicacao.LogErroOuAlerta);
                    }
                }
            }

        }

        #region Thread para que verifica se tem versão de software pra fazer o download


        /// <summary>
        /// Sends the whole batch to the cloud in one call and flattens the answer into one
        /// ResultCallApi. The HTTP result's Retorno carries a JSON-serialised inner ResultCallApi;
        /// when Retorno is empty, the outer result (error, status code) is passed back as is.
        /// </summary>
        private ResultCallApi ObtemVersaoSoftwareMaisAtualizado(Dictionary<string, RequisicaoAttAutomaticaFirmwareTO> requisicoes)
        {
            ResultCallApi retorno = new ResultCallApi();

            // ApiMGVCall settings are static, so proxy and portal are set again on every call from
            // the current configuration, and these values are shared with any other user of
            // ApiMGVCall.
            ApiMGVCall.ProxySettings = HelperLMP.MontaProxySettingsLMP();           

            // Reads configuration on each call so a changed AmbienteIoT selects a different MGV
            // channel without a restart.
            ConfiguracaoLMP configuracao = new ConfiguracaoLMP();
            configuracao.Le();            
            ApiMGVCall.Portal = priralix.iot.cloud.prix.core.Constantes.Canais.CanalMGV(configuracao.AmbienteIoT);

            if (LMPIni.DebugAttFirmware)
                LoggerLMP.GeraLog("ObtemVersaoSoftwareMaisAtualizado: Servidor utilizado: " + ApiMGVCall.Portal, CategoriaLogAplicacao.LogDadosUsuario);

            // The dictionary keyed by "assinatura_loja_endereco" is zipped and Base64-encoded as
            // one payload; the cloud answers with a dictionary under the same keys.
            String requisicoesBase64 = MetodosShared.ZipObjToBase64(requisicoes);

            ResultCallApi resultadoRetorno = ApiMGVCall.ExecutaApiVerificarAtualizacaoAutomatica(requisicoesBase64);

            // An empty Retorno means there is no inner envelope to parse, so Sucesso is false and
            // the transport error fields are copied for the caller's failure branch.
            if (String.IsNullOrEmpty(resultadoRetorno.Retorno))
            {
                retorno.Sucesso = false;
                retorno.Erro = resultadoRetorno.Erro;
                retorno.StatusCode = resultadoRetorno.StatusCode;
                retorno.RetornoObj = resultadoRetorno.Retorno;
                retorno.IsSuccessStatusCode = resultadoRetorno.IsSuccessStatusCode;
                retorno.MsgErro = resultadoRetorno.MsgErro;
                retorno.Retorno = resultadoRetorno.Retorno;

            }
            else
            {
                ResultCallApi resultadoRetorno2 = new ResultCallApi();
                // A non-empty Retorno is parsed as JSON; text that is not a ResultCallApi makes
                // DeserializeObject throw, and that reaches the per-licence catch in the polling
                // loop.
                resultadoRetorno2 = JsonConvert.DeserializeObject<ResultCallApi>(resultadoRetorno.Retorno);
                retorno.Retorno = resultadoRetorno2.Retorno;
                retorno.RetornoObj = resultadoRetorno2.RetornoObj;
                retorno.StatusCode = resultadoRetorno2.StatusCode;
                retorno.IsSuccessStatusCode = resultadoRetorno2.IsSuccessStatusCode;
                retorno.Erro = resultadoRetorno2.Erro;
                retorno.Sucesso = resultadoRetorno2.Sucesso;
                retorno.MsgErro = resultadoRetorno2.MsgErro;
                retorno.Sucesso = resultadoRetorno2.Sucesso;
                             

            }           

            return retorno;

        }

        /// <summary>
        /// Returns true when no local version row exists for VersaoSoftwareId, or when the stored
        /// CRC differs from the cloud CRC after trimming. For example, stored "A1B2 " against cloud
        /// "A1B2" compares equal and returns false. Returning false also stamps the row's
        /// last-verification date as a side effect.
        /// </summary>
        private bool VerificaSePrecisaDownload(InfoVersaoSoftwareTO infoVersaoSoftwareTO, string conexao)
        {
            // A VersaoSoftwareNegocio is opened and disposed per call, so each check reads the
            // current stored CRC.
            using (VersaoSoftwareNegocio vs = new VersaoSoftwareNegocio())
            {
                vs.StringConexao = conexao;

                if (vs.Localiza("VSF_VERSAO_ID", infoVersaoSoftwareTO.VersaoSoftwareId.ToString(), true))
                {
                    //Verifica se CRC retonardo pela cloud é diferente do armazenado locamente se for diferente precisa fazer o donwload
                    if (vs.Entidade.CRC.Trim() != infoVersaoSoftwareTO.CRC_Software.Trim())
                    {
                        return true;
                    }
                    else
                    {
                        //Atualiza que o software foi verificado
                        vs.AtualizaDataUltimaVerificacao();
                        return false;
                    }
                }
                else
                {
                    // A version never downloaded to this database always needs a download.
                    return true;
                }
            }
        }

        /// <summary>
        /// Handles a cloud answer that asks for an update and carries version data. The passed
        /// infoVersaoSoftwareTO is always null here and is replaced by the parsed RetornoObj. The
        /// monitoring row then becomes SoftwareNoBancoOK when the local CRC already matches, or
        /// VersaoVerificada to hand it to the download thread.
        /// </summary>
        private void ProcessarRespostaAtualizacaoFirmwareSucesso(RequisicaoAttAutomaticaFirmwareTO requisicao,
            ResultAttFirmwareTO resultadoCloud, string conexao, MonitoramentoVersaoSoftwareNegocio mvsNgc,
            MonitoramentoDownloadTO monitorado, InfoVersaoSoftwareTO infoVersaoSoftwareTO)
        {
            bool precisaDownload = false;

            if (LMPIni.DebugAttFirmware)
                LoggerLMP.GeraLog("TrataRespostaAtualizacaoFirmware Sucesso requisicao: " + JsonConvert.SerializeObject(requisicao), CategoriaLogAplicacao.LogDadosUsuario);

            // RetornoObj holds JSON for InfoVersaoSoftwareTO; the same text is saved below in
            // VersaoVerificadaPelaCloud, and the download thread parses it back from there.
            infoVersaoSoftwareTO =
                        JsonConvert.DeserializeObject<InfoVersaoSoftwareTO>(resultadoCloud.RetornoObj.ToString());

            // Run before the row lookup, so the version's verification date is stamped even if the
            // monitoring row is no longer found.
            precisaDownload = VerificaSePrecisaDownload(infoVersaoSoftwareTO, conexao);

            // Reloads the row by code into mvsNgc.Entidade; if it was deleted meanwhile, nothing
            // is written for this answer.
            if (mvsNgc.Localiza("MVS_CODIGO", monitorado.Codigo.ToString(), true))
            {
                mvsNgc.Entidade.DataUltimaVefificacao = DateTime.UtcNow;

                if (!precisaDownload)
                {
                    //Software já está armazenado no banco
                    mvsNgc.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.SoftwareNoBancoOK;
                }
                else
                {
                    //Precisa donwload
                    mvsNgc.Entidade.StatusMonitoramento =
                        (int)EnumStatusMonitoramentoDonwloadSoftware.VersaoVerificada;
                }

                LoggerLMP.GeraLog(
                        $"Cloud detectou a necessidade de atualizar - balança: {requisicao.EnderecoBalanca}, loja: {requisicao.NumeroLoja}" +
                        $", assinatura: {requisicao.Assinatura}, dados DMP enviados para a Cloud: {requisicao.DMP_Atual}, dados DMP considerados relevantes" +
                        $"pela cloud: {resultadoCloud.DadosRelevantesDMP}, resultado final: {resultadoCloud.RetornoObj}",
                        CategoriaLogAplicacao.LogInformacoes);

                // Keeps what the cloud judged relevant in the DMP data next to the final status,
                // so a support query can see why a version was chosen.
                mvsNgc.Entidade.DMPrelevante = resultadoCloud.DadosRelevantesDMP;
                mvsNgc.Entidade.StatusCloud = (int)resultadoCloud.Status;
                // A null Exception is stored as an empty string.
                mvsNgc.Entidade.RequisicaoMsg = (resultadoCloud.Exception == null ? "" : resultadoCloud.Exception);
                // This JSON is what VerificarSoftwaresPrecisamDonwload later parses, so it must
                // stay a serialised InfoVersaoSoftwareTO.
                mvsNgc.Entidade.VersaoVerificadaPelaCloud = resultadoCloud.RetornoObj.ToString();

                // se for falso é pq não precisa mais pois o concorrencia foi verificado
                if (!mvsNgc.Salva())// se for falso é pq não precisa mais pois o concorrencia foi verificado.
                    LoggerLMP.GeraLog($"TrataRespostaAtualizacaoFirmware - Falha ao salvar resposta à requisição: balança:{requisicao.EnderecoBalanca}, loja {requisicao.NumeroLoja}" +
                                      $" assinatura: {requisicao.Assinatura} Ultima Excecao: {mvsNgc.UltimaExcecao.ToString()}, ultimo erro ocorrido: {mvsNgc.UltimoErroOcorrido} ",
                                      CategoriaLogAplicacao.LogMinimo);
            }
        }

        /// <summary>
        /// Handles every answer that is not a full update order. If the cloud succeeded but says no
        /// update is needed, the row is closed as Finalizado. Any other combination, including a
        /// success that asks for an update but has no RetornoObj, becomes Erro.
        /// </summary>
        private void ProcessarRespostaAtualizacaoFirmwareFalha(RequisicaoAttAutomaticaFirmwareTO requisicao,
            ResultAttFirmwareTO resultadoCloud, string conexao, MonitoramentoVersaoSoftwareNegocio mvsNgc, MonitoramentoDownloadTO monitorado)
        {
            if (LMPIni.DebugAttFirmware)
                LoggerLMP.GeraLog("TrataRespostaAtualizacaoFirmware falha requisicao: " + JsonConvert.SerializeObject(requisicao), CategoriaLogAplicacao.LogDadosUsuario);


            // Without the row there is nothing to record, and the answer is dropped.
            if (mvsNgc.Localiza("MVS_CODIGO", monitorado.Codigo.ToString(), true))
            {
                if (LMPIni.DebugAttFirmware)
                    LoggerLMP.GeraLog("TrataRespostaAtualizacaoFirmware localizado, código: " + monitorado.Codigo, CategoriaLogAplicacao.LogDadosUsuario);


                // Example: Sucesso true and DeveAtualizarSoftware false goes to Finalizado;
                // Sucesso false goes to Erro whatever DeveAtualizarSoftware says.
                if (resultadoCloud.Sucesso && !resultadoCloud.DeveAtualizarSoftware)
                {
                    mvsNgc.Entidade.RequisicaoMsg = resultadoCloud.Exception;
                    mvsNgc.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.Finalizado;
                }
                else
                {
                    mvsNgc.Entidade.RequisicaoMsg = resultadoCloud.Exception;
                    mvsNgc.Entidade.StatusMonitoramento =
                        (int)EnumStatusMonitoramentoDonwloadSoftware.Erro;
                }

                mvsNgc.Entidade.DMPrelevante = resultadoCloud.DadosRelevantesDMP;
                mvsNgc.Entidade.DataUltimaVefificacao = DateTime.UtcNow;
                mvsNgc.Entidade.StatusCloud = (int)resultadoCloud.Status;
                // Overwrites the RequisicaoMsg set in the branch above, so null becomes an empty
                // string in both cases.
                mvsNgc.Entidade.RequisicaoMsg = (resultadoCloud.Exception == null ? "" : resultadoCloud.Exception);

                //Pode ser null quando houver erros ao ler a resposta soa cloud
                if (resultadoCloud.RetornoObj != null)
                    mvsNgc.Entidade.VersaoVerificadaPelaCloud =
                        resultadoCloud.RetornoObj.ToString();
                else
                    mvsNgc.Entidade.VersaoVerificadaPelaCloud =
                        JsonConvert.SerializeObject(resultadoCloud);



                if (resultadoCloud.RetornoObj != null)
                    mvsNgc.Entidade.VersaoVerificadaPelaCloud =
                        resultadoCloud.RetornoObj.ToString();

                // se for falso é pq não precisa mais pois o concorrencia foi verificado.
                if (!mvsNgc.Salva())
                    LoggerLMP.GeraLog($"TrataRespostaAtualizacaoFirmware - TrataRespostaAtualizacaoFirmware - Falha ao salvar resposta à requisição: balança:{requisicao.EnderecoBalanca}, loja {requisicao.NumeroLoja}" +
                                      $" assinatura: {requisicao.Assinatura} Ultima Excecao: {mvsNgc.UltimaExcecao.ToString()}, ultimo erro ocorrido: {mvsNgc.UltimoErroOcorrido} ",
                                          CategoriaLogAplicacao.LogMinimo);
            }

        }

        /// <summary>
        /// Chooses the handler for one key's answer. The success path needs all three of Sucesso,
        /// DeveAtualizarSoftware and a non-null RetornoObj. For example, Sucesso and
        /// DeveAtualizarSoftware true with RetornoObj null goes to the failure handler, which
        /// records Erro and stores the whole result as JSON.
        /// </summary>
        private void TrataRespostaAtualizacaoFirmware(RequisicaoAttAutomaticaFirmwareTO requisicao,
            ResultAttFirmwareTO resultadoCloud, string conexao, MonitoramentoVersaoSoftwareNegocio mvsNgc, MonitoramentoDownloadTO monitorado)
        {
            // Placeholder only; the success handler parses its own copy from RetornoObj.
            InfoVersaoSoftwareTO infoVersaoSoftwareTO = null;

            if (LMPIni.DebugAttFirmware)
                LoggerLMP.GeraLog($"TrataRespostaAtualizacaoFirmware requisicao: {JsonConvert.SerializeObject(requisicao)}, resposta cloud: {resultadoCloud} ", CategoriaLogAplicacao.LogDadosUsuario);

            if (resultadoCloud.Sucesso && resultadoCloud.DeveAtualizarSoftware && resultadoCloud.RetornoObj != null)
                ProcessarRespostaAtualizacaoFirmwareSucesso(requisicao, resultadoCloud, conexao, mvsNgc, monitorado, infoVersaoSoftwareTO);
            else
                ProcessarRespostaAtualizacaoFirmwareFalha(requisicao, resultadoCloud, conexao, mvsNgc, monitorado);

        }

        /// <summary>
        /// Strips each SolicitacaoAttFirmwareTO down to its cloud request and keeps the same keys,
        /// so answers can be matched back to the monitoring rows by key.
        /// </summary>
        private Dictionary<string, RequisicaoAttAutomaticaFirmwareTO> PrepararRequisicoesParaEnviarAPI(Dictionary<string, SolicitacaoAttFirmwareTO> requisicao)
        {
            Dictionary<string, RequisicaoAttAutomaticaFirmwareTO> requisicoes = new Dictionary<string,RequisicaoAttAutomaticaFirmwareTO>();

            //Prepara as requisições que serão enviados para a API
            foreach (KeyValuePair<string, SolicitacaoAttFirmwareTO> item in requisicao)
                requisicoes.Add(item.Key, item.Value.Requisicao);

            if (LMPIni.DebugAttFirmware)
                LoggerLMP.GeraLog("VerificaVersaoSoftwareParaAtualizacao: requisições enviadas para a Cloud: " + JsonConvert.SerializeObject(requisicoes), CategoriaLogAplicacao.LogDadosUsuario);

            return requisicoes;
        }

        /// <summary>
        /// Unzips the cloud answer into a dictionary keyed like the request and passes each
        /// matching pair to TrataRespostaAtualizacaoFirmware. Keys the cloud did not answer are
        /// skipped, and their rows keep their current status.
        /// </summary>
        private void ProcessarRequisicaoVerificaoAttSoftwareCloudSucesso(Dictionary<string, SolicitacaoAttFirmwareTO> requisicao, string conexao,
            MonitoramentoVersaoSoftwareNegocio mvsNgc, ResultCallApi resultadoCloud)
        {
            // RetornoObj must be the zipped Base64 form of the answer dictionary; anything else
            // throws and is caught per licence by the polling loop.
            Dictionary<string, ResultAttFirmwareTO> respostasCloud =
                        MetodosShared.UnzipObjFromBase64<Dictionary<string, ResultAttFirmwareTO>>(resultadoCloud.RetornoObj.ToString());

            if (LMPIni.DebugAttFirmware)
                LoggerLMP.GeraLog("VerificaVersaoSoftwareParaAtualizacao Sucesso na requisição para a cloud, resposta: " + JsonConvert.SerializeObject(respostasCloud), CategoriaLogAplicacao.LogDadosUsuario);

            foreach (KeyValuePair<string, SolicitacaoAttFirmwareTO> item in requisicao)
            {
                if (respostasCloud.ContainsKey(item.Key))
                {
                    TrataRespostaAtualizacaoFirmware(item.Value.Requisicao, respostasCloud[item.Key], conexao, mvsNgc, item.Value.PedidoMonitoramento);
                }
            }
        }

        /// <summary>
        /// The whole batch call failed, so every row in the batch that can still be found is marked
        /// Erro with the current UTC time. No per-key answer exists to record.
        /// </summary>
        private void ProcessarRequisicaoVerificaoAttSoftwareCloudFalha(Dictionary<string, SolicitacaoAttFirmwareTO> requisicao,
            MonitoramentoVersaoSoftwareNegocio mvsNgc, ResultCallApi resultadoCloud)
        {
            if (LMPIni.DebugAttFirmware)
                LoggerLMP.GeraLog("VerificaVersaoSoftwareParaAtualizacao Não obteve sucesso na requisição para a cloud, resposta: " + JsonConvert.SerializeObject(resultadoCloud), CategoriaLogAplicacao.LogDadosUsuario);

            //Falhou retorna status de falha
            foreach (KeyValuePair<string, SolicitacaoAttFirmwareTO> item in requisicao)
            {
                if (mvsNgc.Localiza("MVS_CODIGO", item.Value.PedidoMonitoramento.Codigo.ToString(), true))
                {
                    mvsNgc.Entidade.DataUltimaVefificacao = DateTime.UtcNow;
                    mvsNgc.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.Erro;

                    // se for falso é pq não precisa mais pois o concorrencia foi verificado.
                    if (!mvsNgc.Salva())
                        LoggerLMP.GeraLog($"VerificaVersaoSoftwareParaAtualizacao - Falha ao salvar status de erro : balança: {item.Value.PedidoMonitoramento.EnderecoBalancaLoja}, " +
                                          $"loja {item.Value.PedidoMonitoramento.Loja}" +
                                          $" assinatura: {item.Value.PedidoMonitoramento.Assinatura} Ultima Excecao: {mvsNgc.UltimaExcecao.ToString()}, ultimo erro ocorrido: {mvsNgc.UltimoErroOcorrido} ",
                                          CategoriaLogAplicacao.LogMinimo);
                }
            }
        }

        /// <summary>
        /// Builds the batch, calls the cloud, marks the store's global request as attended, then
        /// records results. The request is marked attended before the outcome is known, so a failed
        /// call does not resend the batch on the next cycle; the rows show Erro instead.
        /// </summary>
        private void VerificaVersaoSoftwareParaAtualizacao(Dictionary<string, SolicitacaoAttFirmwareTO> requisicao, MonitoramentoVersaoSoftwareNegocio mvsNgc,
            string conexao, RequisicaoVerificarAtualizacaoFirmwareNegocio reqNeg, int loja)
        {
            ResultCallApi comunicacaoCloud = new ResultCallApi();

            //Prepara as requisições que serão enviados para a API
            Dictionary<string, RequisicaoAttAutomaticaFirmwareTO> requisicoes = PrepararRequisicoesParaEnviarAPI(requisicao);

            comunicacaoCloud = ObtemVersaoSoftwareMaisAtualizado(requisicoes);

            // Runs for success and failure alike, once per store per cycle.
            reqNeg.MarcaRequisicaoComoAtendida(loja);

            // All three checks must pass before RetornoObj is unzipped; a missing payload with a
            // success code still takes the failure branch.
            if (comunicacaoCloud.Sucesso && comunicacaoCloud.IsSuccessStatusCode && comunicacaoCloud.RetornoObj != null)
                ProcessarRequisicaoVerificaoAttSoftwareCloudSucesso(requisicao, conexao, mvsNgc, comunicacaoCloud);
            else
                ProcessarRequisicaoVerificaoAttSoftwareCloudFalha(requisicao, mvsNgc, comunicacaoCloud);
        }

        /// <summary>
        /// Verifica na LMP quais software são monitorados e a cada x tempo faz o download das versões atualizadas
        /// </summary>
        public void ProcessaVerificaVersaoDownload()
        {
            // A failure to log the start-up message is ignored, so it cannot stop the thread
            // before the loop.
            try
            {
                LoggerLMP.GeraMonitoramentoDownload("Thread de verificação da versão de software que deverá ser feito o dowload iniciada.", CategoriaLogAplicacao.LogCritico); 
            }
            catch (Exception) { }

            Stopwatch timeControleIoT = new Stopwatch();
            Stopwatch atividade = new Stopwatch();
            // Minimum seconds between work cycles; with the one-second sleep, work starts about
            // every 61 seconds plus the time the work itself takes.
            int segundosVerificacao = 60;

            while (threadAtiva)
            {         
                try
                {
                    // Heartbeat: a not-yet-started stopwatch logs at once, then at most every 10
                    // minutes, so the log shows the thread is alive.
                    if (!atividade.IsRunning || atividade.Elapsed.TotalMinutes >= 10)
                    {
                        LoggerLMP.GeraMonitoramentoDownload("Log de Atividade: Thread threadVerificaVersaoDownload em execução.", CategoriaLogAplicacao.LogCritico);
                        atividade.Restart();
                    }
                 
                    // && binds tighter than ||, so the first pass runs even when IotAtivo is
                    // false; later passes need both more than 60 seconds elapsed and IotAtivo.
                    if (!timeControleIoT.IsRunning || timeControleIoT.Elapsed.TotalSeconds > segundosVerificacao && IotAtivo )
                    {
                        try
                        {
                          
                            //Obtém informações de  todas as LMPs cadastradas neste local
                            foreach (DadoLicencaLMP item in DadosLicencaLMP)
                            {
                                // Lets a stop request end the thread between licences instead of
                                // after the whole list.
                                if (!threadAtiva)
                                    return;

                                // Per-licence try, so one bad database or a parse error does not
                                // skip the remaining licences in this cycle.
                                try
                                {
                                // Licences without integration configuration or a connection
                                // string have no tables to poll.
                                if (!String.IsNullOrEmpty(item.ConfiguracaoIntegracao) && !String.IsNullOrEmpty(item.StringConexao))
                                {
                                    using (RequisicaoVerificarAtualizacaoFirmwareNegocio reqNeg = new RequisicaoVerificarAtualizacaoFirmwareNegocio())
                                    {

                                        reqNeg.StringConexao = item.StringConexao;

                                        // The flag is shared by all licences, so only the first
                                        // connection processed gets CreateIndex.
                                        if (!this.integridadaeTabelaRequisicaoVerificarAtualizacao)
                                        {
                                            reqNeg.CreateIndex();
                                            this.integridadaeTabelaRequisicaoVerificarAtualizacao = true;
                                        }

                                        // At most one pending request is taken per licence per
                                        // cycle; more requests wait for later cycles.
                                        RequisicaoVerificacaoSoftwareTO requisicaoReturn = reqNeg.ConsultaSolicitacaoPendente();

                                        // Verifica se existe solicitações pendentes
                                        if (requisicaoReturn != null)
                                        {
                                            if (LMPIni.DebugAttFirmware)
                                                LoggerLMP.GeraLog("ProcessaVerificaVersaoDownload: Requisição global encontrada!", CategoriaLogAplicacao.LogDadosUsuario);

                                            //Exclue a solicitação para a mesma não ser processada no proximo ciclo da api
                                            reqNeg.Entidade = requisicaoReturn;
                                            // The request is deleted before its rows are
                                            // processed, so it is not picked up again on the next
                                            // cycle. A failed delete is only logged, and
                                            // processing continues.
                                            Boolean sucesso = reqNeg.Exclui();

                                            if (!sucesso)
                                                LoggerLMP.GeraLog($"ProcessaVerificaVersaoDownload: falha ao exclui solicitação geral! Erro cadastro: {reqNeg.MensagemErroCadastro} " +
                                                    $"Erro concorrencia: {reqNeg.MsgErroConcorrencia} Erro referencial: {reqNeg.MsgErroReferencia}"
                                                    , CategoriaLogAplicacao.LogInformacoes);

                                            // Verifica se existe algum produto monitorado
                                            using (MonitoramentoVersaoSoftwareNegocio mvsNgc = new MonitoramentoVersaoSoftwareNegocio(item.StringConexao))
                                            {
                                                mvsNgc.StringConexao = item.StringConexao;

                                                // Same once-only rule as the index above, for the
                                                // monitoring table's constraints.
                                                if (!this.integridadaeTabelaMonitoramentoVersaoSoftware)
                                                {
                                                    mvsNgc.CreateConstraints();
                                                    this.integridadaeTabelaMonitoramentoVersaoSoftware = true;
                                                }

                                                // Only rows in status Solicitado for the request's
                                                // store are sent; other stores wait for their own
                                                // request.
                                                List<MonitoramentoDownloadTO> listaProdutosMonitorados = mvsNgc.EncontraSoftwaresMonitoradosVersaoEspecifica(EnumStatusMonitoramentoDonwloadSoftware.Solicitado, requisicaoReturn.Loja);

                                                if (listaProdutosMonitorados != null)
                                                {
                                                    if (LMPIni.DebugAttFirmware)
                                                        LoggerLMP.GeraLog($"ProcessaVerificaVersaoDownload: quantidade de requisições pendentes para a loja {requisicaoReturn.Loja} : {listaProdutosMonitorados.Count}", CategoriaLogAplicacao.LogDadosUsuario);

                                                    Dictionary<string, SolicitacaoAttFirmwareTO> requisicao = new Dictionary<string, SolicitacaoAttFirmwareTO>();

                                                    foreach (MonitoramentoDownloadTO monitorado in listaProdutosMonitorados)
                                                    {
                                                        // A row needs assinatura, loja, DMP data and balança
                                                        // address to build a cloud request; any row missing
                                                        // one is deleted, since it can never be answered.
                                                        if (monitorado.Assinatura.HasValue && monitorado.Loja.HasValue
                                                            && !String.IsNullOrEmpty(monitorado.DadosDMP) && monitorado.EnderecoBalancaLoja.HasValue)
                                                        {

                                                            RequisicaoAttAutomaticaFirmwareTO requisicaoCloud = new RequisicaoAttAutomaticaFirmwareTO();
                                                            requisicaoCloud.NumeroLoja = monitorado.Loja.Value;
                                                            requisicaoCloud.Assinatura = monitorado.Assinatura.Value;
                                                            requisicaoCloud.DMP_Atual = monitorado.DadosDMP;
                                                            requisicaoCloud.EnderecoBalanca = monitorado.EnderecoBalancaLoja.Value;

                                                            // Key format "assinatura_loja_endereco", for example
                                                            // assinatura 12, loja 3, endereço 7 gives "12_3_7".
                                                            // When two rows share a key, only the first is sent
                                                            // and updated; the later one stays Solicitado.
                                                            String key = requisicaoCloud.Assinatura.ToString() + "_" + requisicaoCloud.NumeroLoja.ToString() + "_" + requisicaoCloud.EnderecoBalanca.ToString();
                                                            if (!requisicao.ContainsKey(key))
                                                                requisicao.Add(key,
                                                                new SolicitacaoAttFirmwareTO()
                                                                {
                                                                    Requisicao = requisicaoCloud,
                                                                    PedidoMonitoramento = monitorado
                                                                });

                                                        }
                                                        else
                                                        {
                                                            //Dados errados do monitoramento exclui o mesmo, não tem como atender a requisição
                                                            if (mvsNgc.Localiza("MVS_CODIGO", monitorado.Codigo.ToString(), true))
                                                                mvsNgc.Exclui();
                                                        }
                                                    }

                                                    // Calls the cloud only when at least one valid row
                                                    // exists; otherwise the store's request, already
                                                    // deleted, is not marked attended.
                                                    if (requisicao != null && requisicao.Count > 0)
                                                        VerificaVersaoSoftwareParaAtualizacao(requisicao, mvsNgc, item.StringConexao, reqNeg, requisicaoReturn.Loja);
                                                }
                                            }
                                        }
                                    }
                                }
                                }
                                catch (Exception erroLoja)
                                {
                                    // Logs the licence's error and moves on to the next licence.
                                    LoggerLMP.GeraMonitoramentoDownload("Erro na Thread que processa as verificações de download de software" + erroLoja.ToString() + Environment.NewLine, CategoriaLogAplicacao.LogErroOuAlerta);
                                }
                            }
                        }
                        finally
                        {
                            //Marca data da última execução da lógica feita
                            timeControleIoT.Restart();
                        }
                    }
                }
                catch (Exception e)
                {
                    // Outer catch keeps the thread alive; any unexpected error is logged and the
                    // loop continues after the sleep.
                    String erro = e.ToString();
                    LoggerLMP.GeraMonitoramentoDownload("Erro na Thread que processa as verificações de download de software" + erro + Environment.NewLine, CategoriaLogAplicacao.LogErroOuAlerta);
                }

                //Coloca a thread em sleep
                Thread.Sleep(1000);
            }
        }

        #endregion

        #region Thread que faz o donwload das requisições que foi pedido a cloud


        /// <summary>
        /// Decodes the downloaded file and replaces any stored version with the same id by delete
        /// then insert. It fills the flags on downloadTO that the caller folds into overall
        /// success. The row is written with the container's CRC whether CRC_OK is true or not, and
        /// versaoSoftwareTO is filled through ref either way.
        /// </summary>
        private bool SalvarSoftwareNoBanco(FileBase64ContainerTO containerFile, string conexao, string idSoftware,
            EnumProdutoTALNEVAN produto, InfoDownloadSoftwareCloudTO downloadTO, string crcEsperado, ref VersaoSoftwareTO versaoSoftwareTO)
        {
            Boolean retornoSalvaBanco = false;
            // Invalid Base64 throws FormatException, which leaves this method before anything is
            // written.
            byte[] retorno = Convert.FromBase64String(containerFile.FileContent);
            downloadTO.TamanhoArquivo = retorno.Length;
            // A zero-length file leaves ArquivoOk false, which makes the download's overall
            // Sucesso false even if the save works.
            downloadTO.ArquivoOk = retorno.Length != 0;
            // Exact, case-sensitive comparison with no trimming, unlike the trimmed comparison in
            // VerificaSePrecisaDownload.
            downloadTO.CRC_OK = containerFile.CRC == crcEsperado;

            using (VersaoSoftwareNegocio vs = new VersaoSoftwareNegocio())
            {
                vs.StringConexao = conexao;

                // Removes the old row first so the version id stays unique; if Salva then fails,
                // neither old nor new version remains stored.
                if (vs.Localiza("VSF_VERSAO_ID", idSoftware, true))
                    vs.Exclui();

                vs.Novo();
                vs.Entidade.Arquivo = retorno;
                vs.Entidade.CRC = containerFile.CRC;
                vs.Entidade.Produto = produto;
                vs.Entidade.Versao = containerFile.Versao;
                vs.Entidade.VersaoSoftwareId = containerFile.VersaoSoftawareId;
                vs.Entidade.NomeArquivo = containerFile.FileName;
                // Local time here, while monitoring rows use UtcNow.
                vs.Entidade.Data = DateTime.Now;
                vs.Entidade.DataImplantacao = containerFile.DataImplantacao;
                vs.Entidade.Dependencias_CRC = "";
                vs.Entidade.Dependencias_JSON = "";
                retornoSalvaBanco = vs.Salva();
                downloadTO.SucessoSalvarBanco = retornoSalvaBanco;

                // Filled only with file, version and name for the caller; the id, CRC and dates
                // stay in the database row.
                versaoSoftwareTO = new VersaoSoftwareTO();

                versaoSoftwareTO.Arquivo = retorno;
                versaoSoftwareTO.Versao = containerFile.Versao;
                versaoSoftwareTO.NomeArquivo = containerFile.FileName;


                if (!retornoSalvaBanco)
                    LoggerLMP.GeraMonitoramentoDownload($"Houve um erro ao salvar o software versão {idSoftware}, {vs.MsgErroNaoTratado}  {vs.MsgErroConcorrencia} {vs.MensagemErroCadastro}", CategoriaLogAplicacao.LogCritico);
            }
            return retornoSalvaBanco;

        }

        /// <summary>
        /// Faz dowload de uma versão específica de um software
        /// </summary>
        public InfoDownloadSoftwareCloudTO FazDownloadVersaoSoftware(int versaoId, Boolean forcaProducao,
            EnumProdutoTALNEVAN produto, string conexao, string crcEsperado, string diretorio = "")
        {
            InfoDownloadSoftwareCloudTO retornoTO = new InfoDownloadSoftwareCloudTO();
            Stopwatch tempoAPI = new Stopwatch();

            ConfiguracaoLMP configuracao = new ConfiguracaoLMP();
            configuracao.Le();
            // Both administrative portals are static and are set to the same channel from current
            // configuration on each call.
            cloud.zalvivik.LMP.Shared.API.LMPApiCall.PortalAdministrativo = priralix.iot.cloud.prix.core.Constantes.Canais.CanalAdministrativo(configuracao.AmbienteIoT);
            priralix.iot.cloud.prix.core.API.ApiCallAdministrativo.PortalAdministrativo =
              cloud.zalvivik.LMP.Shared.API.LMPApiCall.PortalAdministrativo;

            ApiCallAdministrativo administrativo = new ApiCallAdministrativo
                (HelperLMP.MontaProxySettingsLMP(), Debugger.IsAttached);
            // Removing before adding keeps exactly one subscription of ApiCall_OnErro on this
            // client.
            administrativo.OnGeraLog -= ApiCall_OnErro;
            administrativo.OnGeraLog += ApiCall_OnErro;

            tempoAPI.Start();
            DadosRetornoAPI resultados = administrativo.ExecutaDownloadVersaoSoftwareZ(versaoId, forcaProducao);


            tempoAPI.Stop();
            // Measures only the API call; decoding and saving are not included.
            retornoTO.TempoDownload = tempoAPI.ElapsedMilliseconds;

            if (resultados.Sucesso)
            {
                retornoTO.SucessoAPI = true;
                // The API's result object is expected to be the Base64 file container.
                FileBase64ContainerTO containerFile = resultados.RetornoObj as FileBase64ContainerTO;

                VersaoSoftwareTO versaoSoftwareTO = new VersaoSoftwareTO();

                //Salva o software na tabela LMP_VERSAO_SOFTWARE
                //Salva o "software pesado (o executável)" na tabela LMP_VERSAO_SOFTWARE_FILE
                SalvarSoftwareNoBanco(containerFile, conexao, versaoId.ToString(), produto, retornoTO, crcEsperado, ref versaoSoftwareTO);

                // Example: API succeeds and save succeeds, but the file is empty, so ArquivoOk is
                // false and Sucesso is false; the caller then marks the row Erro.
                retornoTO.Sucesso = retornoTO.SucessoAPI
                                    && retornoTO.SucessoSalvarBanco
                                    && retornoTO.ArquivoOk
                                    && retornoTO.CRC_OK
                                    && retornoTO.Erro == null;

            }
            else
            {
                // On API failure, SucessoAPI stays false and only the error details are copied, so
                // Sucesso remains false.
                retornoTO.MsgErro = resultados.MsgErro;
                retornoTO.Erro = resultados.Erro;
            }

            return retornoTO;
        }

        /// <summary>
        /// Runs the download for a row already marked Baixando. On success it reloads the row and
        /// promotes it to SoftwareNoBancoOK only if it is still Baixando, so a status changed
        /// meanwhile is not overwritten. On failure it saves Erro on the entity the caller loaded.
        /// </summary>
        private void ControleDonwloadNecessitaDonwload(InfoVersaoSoftwareTO infoVersaoSoftwareTO,
            MonitoramentoVersaoSoftwareNegocio mvsNgc, MonitoramentoDownloadTO monitorado, string conexao)
        {
            InfoDownloadSoftwareCloudTO downloadTO = new InfoDownloadSoftwareCloudTO();

            // forcaProducao is false, and the CRC from the cloud check is the expected value used
            // for CRC_OK.
            downloadTO = FazDownloadVersaoSoftware(infoVersaoSoftwareTO.VersaoSoftwareId, false, infoVersaoSoftwareTO.Produto, conexao, infoVersaoSoftwareTO.CRC_Software);

            if (downloadTO.Sucesso)
            {
                // Logs the entity as loaded before the reload below.
                LoggerLMP.GeraLog("Software baixado com sucesso!: " + mvsNgc.Entidade.VersaoVerificadaPelaCloud, CategoriaLogAplicacao.LogInformacoes);

                if (mvsNgc.Localiza("MVS_CODIGO", monitorado.Codigo.ToString(), true))
                {
                    if (mvsNgc.Entidade.StatusMonitoramento == (int)EnumStatusMonitoramentoDonwloadSoftware.Baixando)
                    {
                        mvsNgc.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.SoftwareNoBancoOK;

                        // se for falso é pq não precisa mais pois o concorrencia foi verificado.
                        if (!mvsNgc.Salva())
                            LoggerLMP.GeraLog($"ControleDonwloadNecessitaDonwload - Falha ao salvar resposta à requisição: balança:{monitorado.EnderecoBalancaLoja}, loja {monitorado.Loja}" +
                                              $" assinatura: {monitorado.Assinatura}, Ultima Excecao: {mvsNgc.UltimaExcecao.ToString()}, ultimo erro ocorrido: {mvsNgc.UltimoErroOcorrido} ",
                                              CategoriaLogAplicacao.LogMinimo);
                    }
                }
            }
            else
            {
                LoggerLMP.GeraLog("Erro ao fazer o donwload do software!: " + mvsNgc.Entidade.VersaoVerificadaPelaCloud, CategoriaLogAplicacao.LogInformacoes);
                // Saves the entity still held in mvsNgc.Entidade, which is the row this download
                // was started for.
                mvsNgc.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.Erro;

                // se for falso é pq não precisa mais pois o concorrencia foi verificado.
                if (!mvsNgc.Salva())
                    LoggerLMP.GeraLog($"ControleDonwloadNecessitaDonwload - Falha ao salvar resposta à requisição: balança:{monitorado.EnderecoBalancaLoja}, loja {monitorado.Loja}" +
                                      $" assinatura: {monitorado.Assinatura} Ultima Excecao: {mvsNgc.UltimaExcecao.ToString()}, ultimo erro ocorrido: {mvsNgc.UltimoErroOcorrido} ",
                                      CategoriaLogAplicacao.LogMinimo);
            }
        }

        /// <summary>
        /// Marks the row Baixando before the download starts, so a screen reading the table sees it
        /// in progress. A failed save is only logged and the download still runs.
        /// </summary>
        private void InicializaDonwloadSoftwareMonitoramento(MonitoramentoVersaoSoftwareNegocio mvsNgc,
            InfoVersaoSoftwareTO infoVersaoSoftwareTO, MonitoramentoDownloadTO monitorado, string conexao)
        {
            mvsNgc.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.Baixando;

            if (mvsNgc.Salva())
                LoggerLMP.GeraLog("Baixando versão para a atualização.. dados: " + mvsNgc.Entidade.VersaoVerificadaPelaCloud, CategoriaLogAplicacao.LogInformacoes);
            else
                LoggerLMP.GeraLog("Erro ao atualizar o status da requisição para baixando: " + mvsNgc.Entidade.VersaoVerificadaPelaCloud +
                    $" Ultima Excecao: {mvsNgc.UltimaExcecao.ToString()}, ultimo erro ocorrido: {mvsNgc.UltimoErroOcorrido} ", CategoriaLogAplicacao.LogInformacoes);

            ControleDonwloadNecessitaDonwload(infoVersaoSoftwareTO, mvsNgc, monitorado, conexao);

        }

        /// <summary>
        /// Takes every row in VersaoVerificada, with no store filter, reloads it, and parses the
        /// version JSON stored by the success handler. It downloads only if the CRC still differs;
        /// otherwise it marks the row SoftwareNoBancoOK. The check is repeated because an earlier
        /// row may already have stored the same version.
        /// </summary>
        private void VerificarSoftwaresPrecisamDonwload(MonitoramentoVersaoSoftwareNegocio mvsNgc, string conexao)
        {
            //Pega registros com status de final de verificação de software pela cloud!
            List<MonitoramentoDownloadTO> softwareMonitoradosVerificados = mvsNgc.EncontraSoftwaresMonitoradosVersaoEspecifica(EnumStatusMonitoramentoDonwloadSoftware.VersaoVerificada);

            if (softwareMonitoradosVerificados != null)
            {
                foreach (MonitoramentoDownloadTO monitorado in softwareMonitoradosVerificados)
                {
                    if (mvsNgc.Localiza("MVS_CODIGO", monitorado.Codigo.ToString(), true))
                    {
                        // Text that is not InfoVersaoSoftwareTO JSON throws here; the per-licence
                        // catch then skips the rest of this licence's rows for the cycle.
                        InfoVersaoSoftwareTO infoVersaoSoftwareTO =
                            JsonConvert.DeserializeObject<InfoVersaoSoftwareTO>(mvsNgc.Entidade.VersaoVerificadaPelaCloud);

                        // Example: two rows point to version 40 with the same CRC; the first
                        // downloads and stores it, and for the second the stored CRC now matches,
                        // so it goes straight to SoftwareNoBancoOK.
                        if (VerificaSePrecisaDownload(infoVersaoSoftwareTO, conexao))
                        {
                            InicializaDonwloadSoftwareMonitoramento(mvsNgc, infoVersaoSoftwareTO, monitorado, conexao);
                        }
                        else
                        {
                            //Marca para que apareça na tela do cliente que o mesmo está em dia com o software
                            mvsNgc.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.SoftwareNoBancoOK;

                            // se for falso é pq não precisa mais pois o concorrencia foi verificado.
                            if (!mvsNgc.Salva())
                                LoggerLMP.GeraLog($"ControleEfetuaDownloadVersao - Falha ao salvar resposta EnumStatusMonitoramentoDonwloadSoftware.SoftwareNoBancoOK à requisição: balança:{monitorado.EnderecoBalancaLoja}, loja {monitorado.Loja}" +
                                                  $" assinatura: {monitorado.Assinatura} Ultima Excecao: {mvsNgc.UltimaExcecao.ToString()}, ultimo erro ocorrido: {mvsNgc.UltimoErroOcorrido} ",
                                                  CategoriaLogAplicacao.LogMinimo);
                        }
                    }
                    else
                        LoggerLMP.GeraLog("ControleEfetuaDownloadVersao - monitoramento não encontrado!: " + monitorado.Codigo.ToString(), CategoriaLogAplicacao.LogInformacoes);
                }
            }
        }

        /// <summary>
        /// Runs the download pass once for each licence with integration configuration and a
        /// connection string, and stops between licences when threadAtiva becomes false.
        /// </summary>
        private void ProcessaVerificacaoSoftwaresParaDonwloadPorLicenca()
        {
            foreach (DadoLicencaLMP item in DadosLicencaLMP)
            {
                if (!threadAtiva)
                    return;

                // Per-licence try, so one failing database does not block downloads for the
                // others.
                try
                {
                    if (!String.IsNullOrEmpty(item.ConfiguracaoIntegracao) && !String.IsNullOrEmpty(item.StringConexao))
                    {
                        using (MonitoramentoVersaoSoftwareNegocio mvsNgc = new MonitoramentoVersaoSoftwareNegocio(item.StringConexao))
                        {
                            mvsNgc.StringConexao = item.StringConexao;
                            VerificarSoftwaresPrecisamDonwload(mvsNgc, item.StringConexao);
                        }
                    }
                }
                catch (Exception erroLoja)
                {
                    LoggerLMP.GeraMonitoramentoDownload("Erro na Thread que efetua Download das versões de softwares requisitadas" + erroLoja.ToString() + Environment.NewLine, CategoriaLogAplicacao.LogErroOuAlerta);
                }
            }
        }

        /// <summary>
        /// Entry point of the download thread. It uses the same structure as the verification loop:
        /// one-second sleep, a 10-minute heartbeat, and a work cycle gated by a 60-second timer and
        /// IotAtivo.
        /// </summary>
        public void ControleEfetuaDownloadVersao()
        {
            try
            {
                LoggerLMP.GeraMonitoramentoDownload("Thread para efetuar o donwload das versões de software requisitadas iniciada.", CategoriaLogAplicacao.LogCritico);
            }
            catch (Exception erroLogarMsgThreadIniciada)
            {
                LoggerLMP.GeraMonitoramentoDownload($"Erro na Thread para efetuar o donwload da versão de software - {erroLogarMsgThreadIniciada.ToString()}{Environment.NewLine}", CategoriaLogAplicacao.LogErroOuAlerta);
            }

            Stopwatch timeControleIoT = new Stopwatch();
            Stopwatch atividade = new Stopwatch();
            int segundosVerificacao = 60;

            while (threadAtiva)
            {
                try
                {
                    if (!atividade.IsRunning || atividade.Elapsed.TotalMinutes >= 10)
                    {
                        LoggerLMP.GeraMonitoramentoDownload("Log de Atividade: Thread threadEfetuaDownloadVersao em execução.", CategoriaLogAplicacao.LogCritico);
                        atividade.Restart();
                    }

                    // Same precedence as in the verification loop: the first pass ignores
                    // IotAtivo, and later passes need more than 60 seconds and IotAtivo.
                    if (!timeControleIoT.IsRunning || timeControleIoT.Elapsed.TotalSeconds > segundosVerificacao && IotAtivo)
                    {
                        try
                        {

                            // Restarting the timer in finally keeps the interval even when this
                            // pass throws.
                            ProcessaVerificacaoSoftwaresParaDonwloadPorLicenca();
                        }
                        finally
                        {
                            //Marca data da última execução da lógica feita
                            timeControleIoT.Restart();
                        }
                    }

                }
                catch (Exception e)
                {
                    string erro = e.ToString();
                    // Errors are logged and the loop continues after the sleep.
                    LoggerLMP.GeraMonitoramentoDownload("Erro na Thread que efetua Download das versões de softwares requisitadas" + erro + Environment.NewLine, CategoriaLogAplicacao.LogErroOuAlerta);
                }

                //Coloca a thread em sleep
                Thread.Sleep(1000);

            }

        }

        #endregion

        /// <summary>
        /// Stamps local time as the last-verification date for each listed entry. Rows are located
        /// by product id, not by code, so entries with the same product update whichever row
        /// Localiza finds for that product.
        /// </summary>
        private static void AtualizaDataUltimaVerificacao(MonitoramentoVersaoSoftwareNegocio mvsNgc, List<MonitoramentoDownloadTO> listaProdutosMonitorados)
        {
            foreach (MonitoramentoDownloadTO monitorado in listaProdutosMonitorados)
            {
                if (mvsNgc.Localiza("MVS_PRODUTO_ID", ((int)(monitorado.Produto)).ToString(), true))
                {
                    mvsNgc.Entidade.DataUltimaVefificacao = DateTime.Now;

                    // se for falso é pq não precisa mais pois o concorrencia foi verificado.
                    if (!mvsNgc.Salva())
                        LoggerLMP.GeraLog($"AtualizaDataUltimaVerificacao - Falha ao salvar data de verificação: balança:{monitorado.EnderecoBalancaLoja}, loja {monitorado.Loja}" +
                                          $" assinatura: {monitorado.Assinatura} Ultima Excecao: {mvsNgc.UltimaExcecao.ToString()}, ultimo erro ocorrido: {mvsNgc.UltimoErroOcorrido}  ",
                                          CategoriaLogAplicacao.LogMinimo);
                }
            }
        }

        /// <summary>
        /// Sends log events raised by the administrative API client to the download monitoring log
        /// at critical level.
        /// </summary>
        private void ApiCall_OnErro(object sender, cloud.zalvivik.comuns.portable.EventArgsShared.LogEventArgs e)
        {
            LoggerLMP.GeraMonitoramentoDownload(e.MontaLog(), CategoriaLogAplicacao.LogCritico);
        }

    }
}
