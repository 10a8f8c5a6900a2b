/*
 * Sends queued file messages to the cloud API on a worker thread and keeps each license's database
 * queue in step with the results. For each license, the loop first runs one-time schema updates
 * for its connection string. It then reloads the unsent rows into the in-memory queue
 * _listaMensagens, picks up to 100 messages that are due, and sends them in one call. Each result
 * either deletes the message's row or rewrites it with a fresh attempt time. The resend window
 * _tempoReenvioMensagem is shared state: it is 1 minute after a call with a success status and 5
 * minutes after a failed status. The ativo flag and _SyncRoot control start and stop as in the
 * feedback worker.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using Newtonsoft.Json;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.LMP.Shared.API;
using priralix.iot.cloud.prix.core.TOs;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Log;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.TOs;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

internal sealed class FileQueueSender : DeviceLicenseService
{
    private Thread _threadAtualizacao;
    private bool ativo;
    /// <summary>
    /// Pending messages. CarregaFilaArquivo replaces the whole queue on every reload instead of
    /// adding to it.
    /// </summary>
    private ConcurrentQueue<FilaArquivo> _listaMensagens = new ConcurrentQueue<FilaArquivo>();
    /// <summary>
    /// Keyed by connection string. The value becomes true once the schema work in
    /// IniciaControleAtualizacao has finished for that database.
    /// </summary>
    private ConcurrentDictionary<string, bool> _dicControleAtualizacaoBanco = new ConcurrentDictionary<string, bool>();
    /// <summary>
    /// Measures the time since the backlog size was last logged from TrataRemove. It is restarted
    /// when the loop begins.
    /// </summary>
    private Stopwatch _tempoAtualizacao = new Stopwatch();
    private object _SyncRoot = new object();
    /// <summary>
    /// Minutes that must pass after a message's last attempt before it can be sent again.
    /// </summary>
    private int _tempoReenvioMensagem = 5;

    public FileQueueSender()
    {
    }

    public void StartWorker(bool background)
    {
        lock (_SyncRoot)
        {
            if (!ativo)
            {
                try
                {
                    // Same start pattern as the feedback worker: the lock and the ativo check
                    // allow only one thread to run at a time.
                    _threadAtualizacao = new Thread(RunLoop) { Name = "Thread Monitora Fila Arquivo Msg", IsBackground = background };
                    ativo = true;
                    _threadAtualizacao.Start();
                }
                catch (Exception ex1)
                {
                    ativo = false;
                    string msgException = DescribeProcess(Process.GetCurrentProcess());

                    LoggerLMP.GeraLog(
                         "Nao foi possivel inicializar as Threads. " + msgException + Environment.NewLine + ex1.Message + Environment.NewLine + ex1.StackTrace
                        , CategoriaLogAplicacao.LogErro);
                }
            }
        }
    }

    /// <summary>
    /// Takes one lap through the queue and returns up to 100 messages whose last attempt is older
    /// than the resend window. Messages that are not yet due go back to the tail, so the queue
    /// keeps rotating. For example, with three queued messages and a 5-minute window, one last
    /// tried 6 minutes ago is returned, and one tried 2 minutes ago is re-enqueued.
    /// </summary>
    private List<FilaArquivo> RetornaListaFilaArquivoParaEnviar()
    {
        List<FilaArquivo> listaRetorno = new List<FilaArquivo>();
        try
        {
            // Snapshot of the count, so re-enqueued messages are not visited again in the same
            // call.
            int maxItemDequeue = _listaMensagens.Count;
            for (int cnt = 0;
                _listaMensagens != null
                && _listaMensagens.Count > 0
                && (listaRetorno.Count < 100)
                && cnt < maxItemDequeue;
                cnt++)
            {
                FilaArquivo filaArquivo;
                if (_listaMensagens.TryDequeue(out filaArquivo))
                {
                    if (DateTime.Now.Subtract(filaArquivo.DataUltimaTentativa).TotalMinutes > _tempoReenvioMensagem)
                    {
                        // Counts the attempt that is about to be made. TrataRemove logs this count
                        // when it schedules a retry.
                        filaArquivo.QtdeTentativasEnvio++;
                        listaRetorno.Add(filaArquivo);
                        continue;
                    }
                    else
                        _listaMensagens.Enqueue(filaArquivo);
                }
            }
        }
        catch (Exception ex1)
        {
            LoggerLMP.GeraLog(CategoriaLogAplicacao.LogErro, ex1, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name);
        }
        return listaRetorno;
    }

    public void RunLoop()
    {
        try
        {
            _tempoAtualizacao.Restart();
            Stopwatch swAux = new Stopwatch();
            LogIoT("Iniciando Thread Atualiza Fila Arquivo Msgs", MethodBase.GetCurrentMethod().Name, GetType().Name);
            while (ativo)
            {
                foreach (DadoLicencaLMP dadoLicencaLMP in Licenses)
                {
                    if (IsLicenseCloudEnabled())
                    {
                        int tempoEspera;
                        // The interval between database reloads: 100 ms when the queue still holds
                        // messages, 1000 ms when it is empty.
                        if (_listaMensagens != null && _listaMensagens.Count != 0)
                            tempoEspera = 100;
                        else tempoEspera = 1000;

                        // swAux is not running on the first pass, so a load always happens then.
                        // After that the database is re-read at most once per interval, and swAux
                        // is shared by all licenses.
                        if (!swAux.IsRunning || swAux.Elapsed.TotalMilliseconds >= tempoEspera)
                        {
                            swAux.Restart();
                            // Schema updates run before the load, so SelecionaMsgsNaoEnviadas
                            // works against the updated table.
                            IniciaControleAtualizacao(dadoLicencaLMP.StringConexao);
                            CarregaFilaArquivo(dadoLicencaLMP.StringConexao);
                        }

                        List<FilaArquivo> listaArquivo;
                        listaArquivo = RetornaListaFilaArquivoParaEnviar();

                        if (listaArquivo.Count != 0)
                            _AtualizaMgsArquivo(listaArquivo, dadoLicencaLMP.StringConexao);

                        // Short pause between licenses: 1 ms while work is queued, 10 ms when
                        // idle.
                        if (_listaMensagens != null && _listaMensagens.Count != 0)
                            Thread.Sleep(1);
                        else Thread.Sleep(10);
                    }
                    else
                        Thread.Sleep(1000);
                }
            }
        }
        catch (Exception ex1)
        {
            string msgException = ex1.ToString();

            LoggerLMP.GeraLog(
                "Nao foi possivel inicializar as Threads. " + msgException
                    + Environment.NewLine
                , CategoriaLogAplicacao.LogErro
            );
        }
        finally
        {
            ativo = false;
        }
    }

    /// <summary>
    /// Converts the batch into MensagemIoTTO objects and sends them in one InformaPackFileData
    /// call, using the first message's device id. On a success status, each returned result is
    /// matched by position to the front of the batch and settled through TrataRemove. On a failed
    /// status or an exception, only the first message is rewritten through TrataDevolve.
    /// </summary>
    private void _AtualizaMgsArquivo(List<FilaArquivo> listaArquivo, string stringConexao)
    {
        try
        {
            if (listaArquivo.Count > 0)
            {
                List<MensagemIoTTO> mensagens = new List<MensagemIoTTO>();
                MensagemIoTTO mensagemIoTTO;
                foreach (FilaArquivo fa in listaArquivo)
                {
                    mensagemIoTTO = new MensagemIoTTO { deviceId = fa.Msg.DeviceId, chave = fa.Msg.SharedKey, mensagem = fa.Msg.MensagemJson };
                    mensagens.Add(mensagemIoTTO);
                }
                {
                    {
                        try
                        {
                            var proxySettings = HelperLMP.MontaProxySettingsLMP();
                            var resultCall = LMPApiCall.ExecutaApiInformaPackFileData(listaArquivo[0].Msg.DeviceId, mensagens, proxySettings, null);

                            if (resultCall.IsSuccessStatusCode)
                            {
                                // A successful call shortens the resend window to 1 minute.
                                _tempoReenvioMensagem = 1;
                                LoggerLMP.GeraLog(String.Format("Thread: {0} Atualizando Fila Arquivo Mensagens para a linha COD_DSB:{1} Qtde itens:{2} Data:{3}",
                                 Thread.CurrentThread.ManagedThreadId,
                                 listaArquivo[0].Msg.DeviceId,
                                 listaArquivo.Count,
                                 DateTime.Now.ToLongTimeString()),
                                 CategoriaLogAplicacao.LogDebug);

                                // One DadosRetornoAPI per message, in the order the messages were
                                // sent.
                                var listaRetornos = JsonConvert.DeserializeObject<List<DadosRetornoAPI>>(resultCall.Retorno);
                                foreach (var retorno in listaRetornos)
                                {
                                    // Results beyond the batch size are ignored. Messages left
                                    // without a result are neither deleted nor rewritten here.
                                    if (listaArquivo.Count > 0)
                                    {
                                        // The call's Erro is passed along so TrataRemove can check
                                        // whether the failure came from an HTTP call.
                                        TrataRemove(retorno.Sucesso, listaArquivo[0], resultCall.Erro, stringConexao);
                                        listaArquivo.RemoveAt(0);
                                    }
                                }
                            }
                            else
                            {
                                // A failed status restores the 5-minute resend window.
                                _tempoReenvioMensagem = 5;
                                TrataDevolve(listaArquivo[0], stringConexao);
                            }
                        }
                        catch (Exception ex1)
                        {
                            LoggerLMP.GeraLog(CategoriaLogAplicacao.LogErro, ex1, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name);
                            TrataDevolve(listaArquivo[0], stringConexao);
                        }
                    }
                }
            }
        }
        catch (Exception ex1)
        {
            LoggerLMP.GeraLog(CategoriaLogAplicacao.LogErro, ex1, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name);
        }
    }

    /// <summary>
    /// Decides what happens to one message's row. A successful message is deleted. A failed one is
    /// also deleted if the error's inner exception type name contains "HttpCallException", or if at
    /// least a day lies between DataAdd and DataUltimaTentativa. Any other failed message is
    /// rewritten for another try.
    /// </summary>
    private void TrataRemove(bool sucesso, FilaArquivo obj, Exception ex, string stringConexao)
    {
        if (!sucesso)
        {
            if (ex != null && ex.InnerException != null && ex.InnerException.GetType().FullName.Contains("HttpCallException"))
            {
                // Records the device id with the current time only the first time; later failures
                // for the same device keep the earlier entry.
                if (!StringCache.ContainsKey(obj.Msg.DeviceId))
                {
                    StringCache.Add(obj.Msg.DeviceId, DateTime.Now.ToString());
                }
                LogIoT($"Forçando o backup da base do LMP {obj.Msg.DeviceId} devido a HttpException.", MethodBase.GetCurrentMethod().Name, GetType().Name);
                TrataRemoveRemover(obj, stringConexao);
            }
            else if(obj.DataUltimaTentativa.Subtract(obj.DataAdd).TotalDays >= 1)
            {
                LogIoT($"Forçando o backup da base do LMP {obj.Msg.DeviceId} tentativas de envio em + {1} dia(s).", MethodBase.GetCurrentMethod().Name, GetType().Name);
                TrataRemoveRemover(obj, stringConexao);
            }
            else
            {
                TrataDevolve(obj, stringConexao);
                LogIoT($"Tentando novamente envio arquivo para {obj.Msg.DeviceId}. Última tenativa: {obj.QtdeTentativasEnvio}.", MethodBase.GetCurrentMethod().Name, GetType().Name);
            }
                
        }
        else
        {
            TrataRemoveRemover(obj, stringConexao);
            LogIoT($"Removendo arquivo {obj.Msg.DeviceId} da fila LMP após envio com sucesso. Sucesso = {sucesso}.", MethodBase.GetCurrentMethod().Name, GetType().Name);
        }

        // Logs the queue size at most about once a minute, however many messages are settled.
        if(_tempoAtualizacao.Elapsed.TotalMinutes > 1)
        {
            _tempoAtualizacao.Restart();
            LogIoT($"Total de mensagens de arquivo na fila ainda é: {_listaMensagens.Count} arquivos para serem consumidos.", MethodBase.GetCurrentMethod().Name, GetType().Name);
        }
    }

    /// <summary>
    /// Deletes a message's row by its Codigo, converted to Int64. Nothing happens when the
    /// connection string is empty.
    /// </summary>
    private void TrataRemoveRemover(FilaArquivo objTO, string stringConexao)
    {
        try
        {
            if (!String.IsNullOrEmpty(stringConexao))
            {
                using (FilaArquivoNegocio objNegocio = new FilaArquivoNegocio() { StringConexao = stringConexao })
                {
                    objNegocio.ExcluiRegistro(Convert.ToInt64(objTO.Codigo));
                }
            }
        }
        catch (Exception ex1)
        {
            LoggerLMP.GeraLog(CategoriaLogAplicacao.LogErro, ex1, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
        }
    }

    /// <summary>
    /// Writes the message back with the current time as DataUltimaTentativa. It first deletes the
    /// existing row, then saves the same entity as a new record. A save that returns false is
    /// logged, not thrown.
    /// </summary>
    private void TrataDevolve(FilaArquivo obj, string stringConexao)
    {
        try
        {
            if (!String.IsNullOrEmpty(stringConexao))
            {
                using (FilaArquivoNegocio objNegocio = new FilaArquivoNegocio() { StringConexao = stringConexao })
                {
                    objNegocio.ExcluiRegistro(Convert.ToInt64(obj.Codigo));

                    objNegocio.Entidade = obj;
                    // This timestamp drives both the resend window in
                    // RetornaListaFilaArquivoParaEnviar and the one-day check in TrataRemove.
                    obj.DataUltimaTentativa = DateTime.Now;

                    // Makes Salva insert the entity rather than update it, because its row was
                    // just deleted.
                    objNegocio.NovoRegistro = true;
                    if (!objNegocio.Salva())
                    {
                        Exception exceptionSave = new Exception("Nao foi possível salvar a mensagem de arquivo na tabela FilaArquivos. " + objNegocio.MensagemErroCadastro);
                        LoggerLMP.GeraLog(CategoriaLogAplicacao.LogErro, exceptionSave, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
                    }
                }
            }
        }
        catch (Exception ex1)
        {
            LoggerLMP.GeraLog(CategoriaLogAplicacao.LogErro, ex1, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
        }
    }

    /// <summary>
    /// Clears old messages, then reloads the queue from the unsent rows. It returns false only when
    /// an exception was caught.
    /// </summary>
    private bool CarregaFilaArquivo(string stringConexao)
    {
        try
        {
            if (!String.IsNullOrEmpty(stringConexao))
            {
                using (FilaArquivoNegocio objNegocio = new FilaArquivoNegocio() { StringConexao = stringConexao })
                {
                    if (objNegocio.TabelaExiste())
                    {
                        // Old messages are purged before selecting, so they are not loaded into
                        // the queue.
                        objNegocio.LimpaMensagensVelhas();
                        _listaMensagens = new ConcurrentQueue<FilaArquivo>(objNegocio.SelecionaMsgsNaoEnviadas());
                    }
                }
            }
            return true;
        }
        catch (Exception ex1)
        {
            LoggerLMP.GeraLog(CategoriaLogAplicacao.LogErro, ex1, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
            return false;
        }
    }

    /// <summary>
    /// Runs each database's schema and index updates once per connection string for the lifetime of
    /// this object.
    /// </summary>
    private void IniciaControleAtualizacao(string stringConexao)
    {
        try
        {
            if (!_dicControleAtualizacaoBanco.ContainsKey(stringConexao))
                _dicControleAtualizacaoBanco.TryAdd(stringConexao, false);

            if (!_dicControleAtualizacaoBanco[stringConexao])
            {
                if (!String.IsNullOrEmpty(stringConexao))
                {
                    using (FilaArquivoNegocio objNegocio = new FilaArquivoNegocio() { StringConexao = stringConexao })
                    {
                        if (objNegocio.TabelaExiste())
                        {
                            objNegocio.ExecutaUpdateTabela();
                        }
                    }

                    using (RequisicaoVerificarAtualizacaoFirmwareNegocio objNegocio = new RequisicaoVerificarAtualizacaoFirmwareNegocio() { StringConexao = stringConexao })
                    {
                        objNegocio.CreateIndex();
                    }

                    using (MonitoramentoVersaoSoftwareNegocio objMonVersaoNegocio = new MonitoramentoVersaoSoftwareNegocio(stringConexao) { StringConexao = stringConexao })
                    {
                        objMonVersaoNegocio.CreateTable();
                        objMonVersaoNegocio.CreateConstraints();
                    }
                    using (VersaoSoftwareNegocio objNegociooVersao = new VersaoSoftwareNegocio { StringConexao = stringConexao })
                    {
                        objNegociooVersao.ExecuteCustomCommand();
                        objNegociooVersao.ExecutaUpdateTabela();
                    }
                    // Set only after every step above has finished. If any step throws, the flag
                    // stays false and all steps run again on the next reload. An empty connection
                    // string is never marked done.
                    _dicControleAtualizacaoBanco[stringConexao] = true;
                }
            }
        }
        catch (Exception ex1)
        {
            LoggerLMP.GeraLog(CategoriaLogAplicacao.LogErro, ex1, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
        }
    }
}
