/*
 * Runs a background loop that, for each license in Licenses, asks the cloud feedback API for
 * pending messages and stores each one as a row in that license's feedback queue table. A license
 * is polled only when cloud licensing is enabled and VerificaTabelaAtiva reports its queue as
 * active. After each pass the loop waits for the largest polling frequency returned by the API,
 * never less than five seconds. The ativo flag is shared by StartFeedbackWorker, the loop and the
 * wait. Clearing it ends the loop, and the finally block clears it again so a later start can
 * create a new thread.
 */
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using cloud.zalvivik.LMP.Shared.API;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Log;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.TOs;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

internal sealed class FeedbackSender : DeviceLicenseService
{
    /// <summary>
    /// Thread created by StartFeedbackWorker. A new one is created each time the worker is started
    /// while ativo is false.
    /// </summary>
    private Thread _threadAtualizacao;
    /// <summary>
    /// True while the worker runs. It is checked at the top of each loop pass and passed by
    /// reference to MetodosShared.Wait, so the wait reads the live value.
    /// </summary>
    private bool ativo;
    /// <summary>
    /// Serializes StartFeedbackWorker so that two concurrent calls cannot both see ativo as false
    /// and start two threads.
    /// </summary>
    private object _SyncRoot = new object();

    public void StartFeedbackWorker(bool background)
    {
        lock (_SyncRoot)
        {
            if (!ativo)
            {
                try
                {
                    // With IsBackground set to true, the thread does not keep the process alive at
                    // shutdown, as is standard .NET thread behaviour.
                    _threadAtualizacao = new Thread(executaProcesso) { Name = "Thread Feedback", IsBackground = background };
                    // Set before Start so the loop condition already holds when the new thread
                    // first checks it.
                    ativo = true;
                    _threadAtualizacao.Start();
                }
                catch (Exception ex1)
                {
                    // Reset so that a later call to StartFeedbackWorker can try to start the
                    // thread again.
                    ativo = false;
                    string msgException = DescribeProcess(Process.GetCurrentProcess());

                    LoggerLMP.GeraLog(
                         "Nao foi possivel inicializar as Threads. " + msgException + Environment.NewLine + ex1.Message + Environment.NewLine + ex1.StackTrace
                        , CategoriaLogAplicacao.LogErro);
                }
            }
        }
    }

    private void executaProcesso()
    {
        try
        {
            LogIoT("Iniciando Thread Feedback", MethodBase.GetCurrentMethod().Name, GetType().Name);
            while (ativo)
            {
                if (LMPIni.GeraLogDebugFeedback)
                    LoggerLMP.GeraLogDebugFeedback($"Validando se pode Executa Feedback: {IsLicenseCloudEnabled()}. Licencas: {(Licenses == null ? "null" : $"{Licenses.Count}")}.", CategoriaLogAplicacao.Principal);

                // Reset to 5000 ms on every pass and only ever raised with Math.Max. The wait is
                // therefore the largest frequency seen across all licenses in this pass, with a
                // floor of 5 s.
                int tempoEspera = 5000;
                foreach (DadoLicencaLMP dadoLicencaLMP in Licenses)
                {
                    try
                    {
                        if (LMPIni.GeraLogDebugFeedback)
                            LoggerLMP.GeraLogDebugFeedback($"Id: {dadoLicencaLMP.Id}, StringConexao Valida {VerificaTabelaAtiva(dadoLicencaLMP)}", CategoriaLogAplicacao.Principal);

                        // VerificaTabelaAtiva also returns true when the license has no connection
                        // string or its config cannot be read, so those licenses are still polled.
                        if (IsLicenseCloudEnabled() && VerificaTabelaAtiva(dadoLicencaLMP))
                        {
                            var proxySettings = HelperLMP.MontaProxySettingsLMP();
                            var resultCall = LMPApiCall.ExecutaApiGetLMPFeedback(dadoLicencaLMP.Id, dadoLicencaLMP.Chave, proxySettings, null, true, null);
                            var respostaApi = JsonConvert.DeserializeObject<DadosRetornoAPI>(resultCall.Retorno);

                            if (LMPIni.GeraLogDebugFeedback)
                            {
                                if (respostaApi == null)
                                    LoggerLMP.GeraLogDebugFeedback($"Terminou chamada API GetLMPFeedback({dadoLicencaLMP.Id}, ***) - Resultado = null. {JsonConvert.SerializeObject(resultCall)}", CategoriaLogAplicacao.Principal);
                                else if (!respostaApi.Sucesso)
                                    LoggerLMP.GeraLogDebugFeedback($"Terminou chamada API GetLMPFeedback({dadoLicencaLMP.Id}, ***) - Resultado = {JsonConvert.SerializeObject(respostaApi)}. Falso", CategoriaLogAplicacao.Principal);
                                else
                                    LoggerLMP.GeraLogDebugFeedback($"Terminou chamada API GetLMPFeedback({dadoLicencaLMP.Id}, ***) - Resultado = Verdadeiro", CategoriaLogAplicacao.Principal);
                            }

                            if (respostaApi != null && respostaApi.Sucesso)
                            {
                                // RetornoString carries a zipped, base64-encoded list of message
                                // strings.
                                var listaPacks = respostaApi.RetornoString.UnzipObjFromBase64<List<string>>();

                                if (LMPIni.GeraLogDebugFeedback)
                                    LoggerLMP.GeraLogDebugFeedback($"Descompact GetLMPFeedback({dadoLicencaLMP.Id}, ***) - Lista Packs Atualizacoes = {(listaPacks != null ? $"{listaPacks.Count}" : "null")}.", CategoriaLogAplicacao.Principal);

                                foreach (var cloudMsg in listaPacks)
                                {
                                    // Each message string becomes its own row. _atualizaMsgFila
                                    // inserts nothing if the queue table does not exist.
                                    _atualizaMsgFila(cloudMsg, dadoLicencaLMP);
                                }

                                // The product code comes from the license's own integration
                                // settings JSON. It is used to pick that product's polling
                                // frequency.
                                var objCfgIntegracao = JsonConvert.DeserializeObject<ConfiguracaoIntegracaoTO>(dadoLicencaLMP.ConfiguracaoIntegracao);

                                // RetornoObj is serialized back to JSON and deserialized again to
                                // convert it into a typed CfgLMPFeedbackTO.
                                var cgfLmpFeedBackTo = JsonConvert.DeserializeObject<CfgLMPFeedbackTO>(JsonConvert.SerializeObject(respostaApi.RetornoObj));
                                var freqConsulta = cgfLmpFeedBackTo.Frequencias.FirstOrDefault(p => p.produto == objCfgIntegracao.Produto );
                                if (freqConsulta == null)
                                {
                                    //Se não achar com o produto, busca a padrão
                                    freqConsulta = cgfLmpFeedBackTo.Frequencias.FirstOrDefault(p => p.produto == LMPBarcodeGenerator.TipoProduto.PACK );
                                }

                                // freq is in seconds. For example, freq 30 gives 30000 ms, which
                                // replaces 5000, while freq 3 gives 3000 ms and the wait stays at
                                // 5000.
                                tempoEspera = Math.Max(freqConsulta.freq * 1000, tempoEspera);
                            } else
                                tempoEspera = Math.Max(tempoEspera, 5000);
                        }
                    }
                    catch (Exception ex3)
                    {
                        LoggerLMP.GeraLog("Nao foi possivel inicializar as Threads. " + ex3.ToString() + Environment.NewLine, CategoriaLogAplicacao.LogErro);
                    }
                }
                // Sleeps for the computed interval before polling all licenses again.
                MetodosShared.Wait(tempoEspera, ref ativo);
            }
        }
        catch (Exception ex1)
        {
            LoggerLMP.GeraLog("Nao foi possivel inicializar as Threads. " + ex1.ToString() + Environment.NewLine, CategoriaLogAplicacao.LogErro);
        }
        finally
        {
            ativo = false;
        }
    }

    /// <summary>
    /// Makes sure the config table and its default record exist, then returns the FilaFeedBackAtiva
    /// flag of the first record. It returns true when there is no connection string, no record
    /// exists, or any step throws.
    /// </summary>
    private bool VerificaTabelaAtiva(DadoLicencaLMP dadoLicencaLMP)
    {
        // Defaults to true, so any path that does not read the flag leaves feedback polling on.
        bool jaAtualizado = true;

        try
        {
            if (!String.IsNullOrEmpty(dadoLicencaLMP.StringConexao))
            {
                using (CfgLmpNegocio objNegocio = new CfgLmpNegocio() { StringConexao = dadoLicencaLMP.StringConexao })
                {
                    if (!objNegocio.TabelaExiste())
                        objNegocio.CriaTabela();

                    // Runs on every check, not only when the table was just created, so the count
                    // below normally finds at least the default record.
                    objNegocio.CriaRegistroDefault();

                    if (objNegocio.QuantidadeRegistros() > 0)
                    {
                        // Positions the business object on the first record so that Entidade holds
                        // its values.
                        objNegocio.Primeiro();
                        jaAtualizado = objNegocio.Entidade.FilaFeedBackAtiva;
                    }
                }
            }
        }
        catch (Exception ex1)
        {
            LoggerLMP.GeraLog(CategoriaLogAplicacao.LogErro, ex1, GetType().Name, MethodBase.GetCurrentMethod().Name);
        }

        return jaAtualizado;
    }

    /// <summary>
    /// Inserts one received cloud message as a new row stamped with the local arrival time. It
    /// writes only when the license has a connection string and the queue table already exists, and
    /// never creates the table.
    /// </summary>
    private void _atualizaMsgFila(string cloudMsg, DadoLicencaLMP dadoLicencaLMP)
    {
        try
        {
            if (!String.IsNullOrEmpty(dadoLicencaLMP.StringConexao))
            {
                using (FilaFeedbackCloudNegocio objNegocio = new FilaFeedbackCloudNegocio() { StringConexao = dadoLicencaLMP.StringConexao })
                {
                    if (objNegocio.TabelaExiste())
                    {
                        objNegocio.Novo();
                        objNegocio.Entidade.DataChegada = DateTime.Now;
                        objNegocio.Entidade.Msg = new IoTMsg();
                        objNegocio.Entidade.Msg.DeviceId = dadoLicencaLMP.Id;
                        // The license's Id and Chave are stored with the message as its device id
                        // and shared key.
                        objNegocio.Entidade.Msg.SharedKey = dadoLicencaLMP.Chave;
                        objNegocio.Entidade.Msg.MensagemJson = cloudMsg;
                        objNegocio.Salva();
                    }
                }
            }
        }
        catch (Exception ex1)
        {
            LoggerLMP.GeraLog(CategoriaLogAplicacao.LogErro, ex1, GetType().Name, MethodBase.GetCurrentMethod().Name);
        }
    }
}
