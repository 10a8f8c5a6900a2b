/*
 * Buffers product update packets that scales send over a remote TCP load link, answers each one
 * with an ACK or NAK byte, and periodically hands the buffered packets to the load processor for
 * the same server. StartSession creates the wire messenger, subscribes to its ready, error and
 * status-request events, and starts a background thread. The handlers write into three concurrent
 * caches keyed by a six-character packet key. Every 20 seconds the thread checks whether any cache
 * has entries and the policy wait has elapsed, then copies the caches into a SyncPayload and
 * enqueues it. Replies go out through the EnvioDados event, and Stop ends both the thread loop and
 * the processor worker.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.WM;

/// <summary>
/// Holds one session per server ID; the background thread and the messenger event handlers share
/// the three caches, the last-send time and the reply buffer.
/// </summary>
internal sealed class SyncService
{
    /// <summary>
    /// ASCII control bytes used as the one-byte reply: NAK (21) rejects a request, ACK (6) accepts
    /// it.
    /// </summary>
    private const byte NAK = 21;
    private const byte ACK = 6;

    /// <summary>
    /// Time of the last consolidated send; until it is set, it holds DateTime's default, so the
    /// first check with pending packets finds a very large elapsed time and sends at once.
    /// </summary>
    private DateTime flagEnvioMarsatKeepAlive;
    private string strIPCargaRemotaTCP;
    private Thread threadKeepAlive;
    private bool isCargaAtiva;
    private PWM objPWM;
    private int serverID;
    /// <summary>
    /// The three caches map a six-character packet key to a PendingEntry collecting the scale
    /// numbers and message bodies received for that key; writes come from messenger events while
    /// the background thread reads counts and copies them.
    /// </summary>
    private readonly ConcurrentDictionary<string, PendingEntry> dictCacheEAN = new ConcurrentDictionary<string, PendingEntry>();
    private readonly ConcurrentDictionary<string, PendingEntry> dictCacheTexto = new ConcurrentDictionary<string, PendingEntry>();
    private readonly ConcurrentDictionary<string, PendingEntry> dictCachePLU = new ConcurrentDictionary<string, PendingEntry>();
    /// <summary>
    /// Single reply byte reused by every PWM_MensagemPronta call, reset to NAK at the start of each
    /// call.
    /// </summary>
    private readonly byte[] abytResposta = new byte[] { NAK };

    public DateTime GetLastSentAt()
    {
        return flagEnvioMarsatKeepAlive;
    }

    public void SetLastSentAt(DateTime value)
    {
        flagEnvioMarsatKeepAlive = value;
    }

    public string GetLoadStatus()
    {
        return strIPCargaRemotaTCP;
    }

    private void SetLoadStatus(string value)
    {
        strIPCargaRemotaTCP = value;
    }

    internal PWM GetWireMessenger()
    {
        return objPWM;
    }

    internal void SetWireMessenger(PWM value)
    {
        objPWM = value;
    }

    #region Metodos Privados
    /// <summary>
    /// Must run before any traffic: it stores the server ID and status string, starts the processor
    /// worker, wires the messenger and launches the polling thread that reads isCargaAtiva.
    /// </summary>
    internal void StartSession(int serverID, string ipCargaRemotaTCP)
    {
        this.serverID = serverID;
        SetLoadStatus(ipCargaRemotaTCP);

        // The worker is started here so that payloads enqueued later by SendPendingSnapshot have a
        // running consumer.
        LoadProcessor.GetInstance(serverID).StartWorker(serverID);
        objPWM = new PWM();
        objPWM.ServerID = serverID;
        // Each handler is removed before being added so that it is attached exactly once.
        objPWM.MensagemErro -= PWM_MensagemErro;
        objPWM.MensagemErro += PWM_MensagemErro;
        objPWM.MensagemPronta -= PWM_MensagemPronta;
        objPWM.MensagemPronta += PWM_MensagemPronta;
        objPWM.SolicitacaoEstado -= PWM_SolicitacaoEstado;
        objPWM.SolicitacaoEstado += PWM_SolicitacaoEstado;
        isCargaAtiva = true;
        // Background thread, so it does not keep the process alive; it is named after the server
        // ID to identify it among sessions.
        threadKeepAlive = new Thread(new ThreadStart(threadPacotes))
        {
            IsBackground = true,
            Name = serverID.ToString()
        };
        threadKeepAlive.Start();
    }
    /// <summary>
    /// Polls every 100 ms but does real work only once 20 seconds have passed on the stopwatch; it
    /// runs until Stop clears isCargaAtiva.
    /// </summary>
    private void threadPacotes()
    {
        Stopwatch stpPacotesConsolid = new Stopwatch();
        stpPacotesConsolid.Start();
        while (isCargaAtiva)
        {
            // The stopwatch is restarted first, so a failing iteration still waits another 20
            // seconds before retrying.
            if (stpPacotesConsolid.ElapsedMilliseconds >= 20000)
            {
                try
                {
                    stpPacotesConsolid.Restart();
                    // The wait in minutes between consolidated sends is re-read from the current
                    // security policy on each 20-second pass, so policy changes apply without
                    // restarting the session.
                    int tempoEsperaEntreCargaPacotes = 0;
                    using (PoliticaSegurancaNegocio politicaSegurancaNegocio = new PoliticaSegurancaNegocio(Alnolor.MGV6.Comuns.Utils.InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                    {
                        PoliticaSegurancaTO politicaSegurancaTO = politicaSegurancaNegocio.CarregaPoliticaSegurancaAtual();
                        tempoEsperaEntreCargaPacotes = politicaSegurancaTO.TempoEsperaItensIndividuais;
                    }
                    if (dictCacheEAN.Count != 0 ||
                        dictCachePLU.Count != 0 ||
                        dictCacheTexto.Count != 0)
                    {
                        // Elapsed whole minutes since the last send; for example with a 5-minute
                        // policy, a last send 4 min 59 s ago gives 4 and nothing is sent, while 5
                        // min 1 s gives 5 and a send happens.
                        int minutos = (int)DateTime.Now.Subtract(flagEnvioMarsatKeepAlive).TotalMinutes;
                        if (minutos >= tempoEsperaEntreCargaPacotes)
                        {
                            // The last-send time is updated only after the snapshot call returns;
                            // exceptions inside SendPendingSnapshot are logged there and not
                            // rethrown.
                            SendPendingSnapshot(serverID, "Pacotes");
                            flagEnvioMarsatKeepAlive = DateTime.Now;

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are written to the remote-load log as errors and the loop keeps
                    // running.
                    string msg = string.Format("Erro ao consolidar e enviar os pacotes da carga remota TCP->" + ex.Message);
                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(serverID, string.Empty, 0, Metodos.ConvertStringToByteList(msg), TipoInformacaoCargaRemotaTCP.Erro);
                }
            }
            // Sleep keeps the loop from spinning while it waits for the 20-second interval or for
            // Stop.
            Thread.Sleep(100);
        }
        stpPacotesConsolid.Stop();
    }

    /// <summary>
    /// Limpa todos os caches
    /// </summary>
    internal void ClearPending()
    {
        dictCacheTexto.Clear();
        dictCacheEAN.Clear();
        dictCachePLU.Clear();
    }

    /// <summary>
    /// Solicita um envio desconsolidado para o obj salvando na memoria
    /// </summary>
    /// <param name="strBalSelecionada">Descrição da Balança</param>
    internal void SendPendingSnapshot(int serverID, string strBalSelecionada)
    {
        try
        {
            using (ConfiguracaoAplicacaoNegocio cfgAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(serverID))
            {
                cfgAplicacaoNegocio.CarregaConfiguracaoAtual();

                // Payload mapping: primary holds the text cache, secondary the EAN cache and
                // tertiary the PLU cache.
                SyncPayload enviaPacotesNoAr = new SyncPayload();
                enviaPacotesNoAr.SetConfiguration(cfgAplicacaoNegocio.FConfiguracaoAplicacaoTO);
                enviaPacotesNoAr.SetServerId(serverID);
                // Each cache is copied into a new plain Dictionary, so packets added after this
                // point do not change the queued payload's key set.
                enviaPacotesNoAr.SetPrimaryPending(new Dictionary<string, PendingEntry>(dictCacheTexto));
                enviaPacotesNoAr.SetSecondaryPending(new Dictionary<string, PendingEntry>(dictCacheEAN));
                enviaPacotesNoAr.SetTertiaryPending(new Dictionary<string, PendingEntry>(dictCachePLU));
                LoadProcessor.GetInstance(serverID).EnqueueRequest(enviaPacotesNoAr);

                // Only the text and EAN counts are logged; the PLU count is not.
                string msgDebug = string.Format("{0} Pacotes de Texto criados para serem enviados para a {1}", enviaPacotesNoAr.GetPrimaryPending().Count, strBalSelecionada);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(serverID, string.Empty, 0, Metodos.ConvertStringToByteList(msgDebug), TipoInformacaoCargaRemotaTCP.Informacao);
                msgDebug = string.Format("{0} Pacotes de EAN criados para serem enviados para a {1}", enviaPacotesNoAr.GetSecondaryPending().Count, strBalSelecionada);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(serverID, string.Empty, 0, Metodos.ConvertStringToByteList(msgDebug), TipoInformacaoCargaRemotaTCP.Informacao);
            }
        }
        catch (Exception ex)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, false, true);
        }
    }
    /// <summary>
    /// Responde à solicitação de estado da balança,
    /// informando o departamento da balança quando ele for encontrado
    /// </summary>
    private void PWM_SolicitacaoEstado(object sender, EventArgs e)
    {
        try
        {
            // Reply defaults to NAK and becomes ACK only when the requested scale's department is
            // found.
            byte[] abytMensagem = new byte[]
            {
                NAK
            };
            int? idDepartamentoBalanca = null;
            int iServerID = (sender as PWM).ServerID;
            using (BalancaNegocio objBalancaNegocio = new BalancaNegocio(iServerID))
            {
                int deptoBalanca = 0;
                string strOperacao;
                // The scale identifier is converted to an integer; a non-numeric value throws, the
                // exception is logged and no reply is raised.
                if (objBalancaNegocio.SelecionaDadosDeptoBalanca(Convert.ToInt32((sender as PWM).BalancaSolicitada), out deptoBalanca, out strOperacao))
                {
                    idDepartamentoBalanca = deptoBalanca;
                    abytMensagem[0] = ACK;
                }
            }
            // The department ID, or null when not found, is passed on only for the response log
            // entry.
            RaiseDataSent((sender as PWM).BalancaSolicitada, (sender as PWM).HandleID, abytMensagem, (sender as PWM).Remetente, idDepartamentoBalanca);
        }
        catch (Exception ex)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, false, true);
        }
    }

    /// <summary>
    /// Handles a complete message: the first two characters are the type code and the rest is the
    /// body, from which the cache key is cut. The reply is ACK unless the type is unknown or any
    /// step throws, and a reply is raised in every case.
    /// </summary>
    private void PWM_MensagemPronta(object sender, EventArgs e)
    {
        abytResposta[0] = NAK;
        int iServerID = (sender as PWM).ServerID;
        try
        {
            // Set to ACK before parsing, so only the default branch or an exception turns it back
            // to NAK.
            abytResposta[0] = ACK;
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(iServerID, (sender as PWM).BalancaSolicitada, (sender as PWM).HandleID, Metodos.ConvertStringToByteList((sender as PWM).NovaMensagem), TipoInformacaoCargaRemotaTCP.Requisicao);
            string strNovaMensagemPacote = string.Empty;
            // A message shorter than two characters, or a body too short for the key substring
            // below, throws ArgumentOutOfRangeException; the catch then logs it and replies NAK.
            string strTipoMensagemRecebida = (sender as PWM).NovaMensagem.Substring(0, 2);
            string strMensagemRecebida = (sender as PWM).NovaMensagem.Substring(2, (sender as PWM).NovaMensagem.Length - 2);
            switch (strTipoMensagemRecebida)
            {
                case GeraPWM.TIPO_MENSAGEM_EAN:
                    // EAN key is six characters from body offset 2; for a body "ab123456..." the
                    // key is "123456".
                    strNovaMensagemPacote = strMensagemRecebida.Substring(2, 6);
                    VerificaPacoteEAN(strNovaMensagemPacote, iServerID, (sender as PWM).BalancaSolicitada, (sender as PWM).HandleID);
                    // A new key creates an entry with this scale and body; an existing key gets
                    // the scale number and then the body added to its entry.
                    if (!dictCacheEAN.ContainsKey(strNovaMensagemPacote))
                        dictCacheEAN.TryAdd(strNovaMensagemPacote, new PendingEntry(Convert.ToInt32((sender as PWM).BalancaSolicitada), strMensagemRecebida));
                    else
                    {
                        if (dictCacheEAN.ContainsKey(strNovaMensagemPacote))
                            dictCacheEAN[strNovaMensagemPacote].Add(Convert.ToInt32((sender as PWM).BalancaSolicitada));
                        dictCacheEAN[strNovaMensagemPacote].Add(strMensagemRecebida);

                    }
                    break;
                case GeraPWM.TIPO_MENSAGEM_TEXTO:
                    // Text key is six characters from body offset 6, and the whole body is passed
                    // on for decoding into a record.
                    strNovaMensagemPacote = strMensagemRecebida.Substring(6, 6);
                    VerificaPacoteTexto(strMensagemRecebida, iServerID, (sender as PWM).BalancaSolicitada, (sender as PWM).HandleID);
                    if (!dictCacheTexto.ContainsKey(strNovaMensagemPacote))
                        dictCacheTexto.TryAdd(strNovaMensagemPacote, new PendingEntry(Convert.ToInt32((sender as PWM).BalancaSolicitada), strMensagemRecebida));
                    else
                    {
                        if (dictCacheTexto.ContainsKey(strNovaMensagemPacote))
                            dictCacheTexto[strNovaMensagemPacote].Add(Convert.ToInt32((sender as PWM).BalancaSolicitada));
                        dictCacheTexto[strNovaMensagemPacote].Add(strMensagemRecebida);

                    }
                    break;
                case GeraPWM.TIPO_MENSAGEM_PLU:
                    // PLU key uses the same offsets as EAN: six characters from body offset 2.
                    strNovaMensagemPacote = strMensagemRecebida.Substring(2, 6);
                    VerificaPacotePLU(strNovaMensagemPacote, iServerID, (sender as PWM).BalancaSolicitada, (sender as PWM).HandleID);
                    if (!dictCachePLU.ContainsKey(strNovaMensagemPacote))
                        dictCachePLU.TryAdd(strNovaMensagemPacote, new PendingEntry(Convert.ToInt32((sender as PWM).BalancaSolicitada), strMensagemRecebida));
                    else
                    {
                        if (dictCachePLU.ContainsKey(strNovaMensagemPacote))
                            dictCachePLU[strNovaMensagemPacote].Add(Convert.ToInt32((sender as PWM).BalancaSolicitada));
                        dictCachePLU[strNovaMensagemPacote].Add(strMensagemRecebida);
                    }
                    break;
                default:
                    // Unknown type code: nothing is cached and NAK is returned.
                    abytResposta[0] = NAK;
                    break;
            }
        }
        catch (Exception ex)
        {
            string strMensagem = string.Format("{0}->{1} - Excessão:{2}" + Environment.NewLine +
                                        "Pilha:{3}" + Environment.NewLine,
                                        this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace);
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(iServerID, string.Empty, 0, Metodos.ConvertStringToByteList(strMensagem), TipoInformacaoCargaRemotaTCP.Erro);
            abytResposta[0] = NAK;
        }
        // Raised outside the try, so the reply byte chosen above is sent after both success and
        // failure.
        this.RaiseDataSent((sender as PWM).BalancaSolicitada, (sender as PWM).HandleID, abytResposta, (sender as PWM).Remetente, null);
    }
    /// <summary>
    /// Only writes a log line with the key; no cache lookup is done.
    /// </summary>
    private void VerificaPacoteEAN(string produtoEAN, int serverID, string strBalanca, int hadleID)
    {
        string strMsg = string.Format("Verificando se o PLU {0} existe no cache TEXTO", produtoEAN);
        LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(serverID, strBalanca, hadleID, Metodos.ConvertStringToByteList(strMsg), TipoInformacaoCargaRemotaTCP.Outros);
    }
    /// <summary>
    /// Decodes a text body into an ItemRecord and logs its department, description, price and code.
    /// </summary>
    private void VerificaPacoteTexto(string produtoTEXTO, int serverID, string strBalanca, int hadleID)
    {
        LoadProcessor.ItemRecord registro = default(LoadProcessor.ItemRecord);
        // The buffer matches the marshalled record size, so a longer body is cut to that size and
        // a shorter one leaves the trailing bytes zero.
        byte[] abytRegistro = new byte[Marshal.SizeOf(registro)];
        if (produtoTEXTO.Length > Marshal.SizeOf(registro))
            Buffer.BlockCopy(Metodos.ConvertStringToByteList(produtoTEXTO), 0, abytRegistro, 0, Marshal.SizeOf(registro));
        else
            Buffer.BlockCopy(Metodos.ConvertStringToByteList(produtoTEXTO), 0, abytRegistro, 0, produtoTEXTO.Length);
        object objRegistro = registro;
        // The record is boxed so ByteArrayToStructure can fill it through the object reference,
        // then unboxed back.
        Metodos.ByteArrayToStructure(abytRegistro, ref objRegistro);
        registro = (LoadProcessor.ItemRecord)objRegistro;
        // Price is stored in cents: a field reading "001250" becomes 1250 / 100 = 12.50; a
        // non-numeric field throws, and the exception reaches PWM_MensagemPronta's catch, giving
        // NAK.
        string strMsg = string.Format("Departamento: {0} - Descrição: {1} - Preço: {2} - Código: {3}",
                                      Metodos.ConvertByteListToString(registro.DepartmentCode).Trim(),
                                      Metodos.ConvertByteListToString(registro.DescriptionPartOne).Trim(),
                                      (Convert.ToDecimal(Metodos.ConvertByteListToString(registro.PriceField)) / 100m).ToString("N2"),
                                      Metodos.ConvertByteListToString(registro.ItemCodeText).Trim());
        LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(serverID, strBalanca, hadleID, Metodos.ConvertStringToByteList(strMsg), TipoInformacaoCargaRemotaTCP.Outros);
    }
    /// <summary>
    /// Only logs the PLU key, with the same wording as the EAN check.
    /// </summary>
    private void VerificaPacotePLU(string produtoPLU, int serverID, string strBalanca, int hadleID)
    {
        string strMsg = string.Format("Verificando se o PLU {0} existe no cache TEXTO", produtoPLU);
        LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(serverID, strBalanca, hadleID, Metodos.ConvertStringToByteList(strMsg), TipoInformacaoCargaRemotaTCP.Outros);
    }

    /// <summary>
    /// A messenger error is logged as a failure with the server ID and error detail, and the scale
    /// always gets NAK.
    /// </summary>
    private void PWM_MensagemErro(object sender, EventArgs e)
    {
        try
        {
            byte[] abytMensagem = new byte[]
            {
                NAK
            };
            int iServerID = (sender as PWM).ServerID;
            string mensagemErro = string.Format("Erro ao salvar os produtos da balança de ID= {0} e descrição = {1}", iServerID, (sender as PWM).ErroDetectado);
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(iServerID, (sender as PWM).BalancaSolicitada, (sender as PWM).HandleID, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Falha);
            RaiseDataSent((sender as PWM).BalancaSolicitada, (sender as PWM).HandleID, abytMensagem, (sender as PWM).Remetente, null);
        }
        catch (Exception ex)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, false, true);
        }
    }
    /// <summary>
    /// Envia a informação desconsolidada para a balança
    /// </summary>
    private event EventHandler<EnvioDadosEvento> EnvioDados;

    /// <summary>
    /// The only way to subscribe to EnvioDados from outside, since the event is private.
    /// </summary>
    internal void AddDataSentHandler(EventHandler<EnvioDadosEvento> handler)
    {
        EnvioDados += handler;
    }

    internal void RemoveDataSentHandler(EventHandler<EnvioDadosEvento> handler)
    {
        EnvioDados -= handler;
    }

    /// <summary>
    /// Sends the reply to every EnvioDados subscriber; with no subscriber nothing is sent and the
    /// response is not logged.
    /// </summary>
    public void RaiseDataSent(string balancaSolicitada, int handleID, byte[] Mensagem, string strRemetente, int? idDepartamentoBalanca = null)
    {
        try
        {
            // The response is logged only after the handlers return; a handler exception skips the
            // log and is written to the application log.
            if (EnvioDados != null)
            {
                EnvioDados(this, new EnvioDadosEvento(strRemetente, Mensagem));
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(serverID, balancaSolicitada, handleID, Mensagem, TipoInformacaoCargaRemotaTCP.Resposta, idDepartamentoBalanca);
            }
        }
        catch (Exception ex)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, false, true);
        }
    }
    #endregion

    /// <summary>
    /// Clearing the flag lets the polling thread leave its loop within about 100 ms of finishing
    /// its current pass, then the processor worker for the same server is stopped.
    /// </summary>
    public void Stop()
    {
        try
        {
            this.isCargaAtiva = false;
            LoadProcessor.GetInstance(serverID).StopWorker();
        }
        catch (Exception ex)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, false, true);
        }
    }
}

/// <summary>
/// Classe que vai ser inserida na fila com os dados para enviar para o processador de carga.
/// </summary>
internal sealed class SyncPayload
{
    /// <summary>
    /// Plain carrier built by SendPendingSnapshot; every field stays null or zero until its setter
    /// is called, and no setter checks its value.
    /// </summary>
    private int serverID;
    private ConfiguracaoAplicacaoTO configuracaoAplicacaoTO;
    /// <summary>
    /// Primary, secondary and tertiary hold the text, EAN and PLU snapshots respectively.
    /// </summary>
    private Dictionary<string, PendingEntry> dictPendentesPrimario;
    private Dictionary<string, PendingEntry> dictPendentesSecundario;
    private Dictionary<string, PendingEntry> dictPendentesTerciario;

    public int GetServerId()
    {
        return serverID;
    }

    public void SetServerId(int value)
    {
        serverID = value;
    }

    public ConfiguracaoAplicacaoTO GetConfiguration()
    {
        return configuracaoAplicacaoTO;
    }

    public void SetConfiguration(ConfiguracaoAplicacaoTO value)
    {
        configuracaoAplicacaoTO = value;
    }

    public Dictionary<string, PendingEntry> GetPrimaryPending()
    {
        return dictPendentesPrimario;
    }

    public void SetPrimaryPending(Dictionary<string, PendingEntry> value)
    {
        dictPendentesPrimario = value;
    }

    public Dictionary<string, PendingEntry> GetSecondaryPending()
    {
        return dictPendentesSecundario;
    }

    public void SetSecondaryPending(Dictionary<string, PendingEntry> value)
    {
        dictPendentesSecundario = value;
    }

    public Dictionary<string, PendingEntry> GetTertiaryPending()
    {
        return dictPendentesTerciario;
    }

    public void SetTertiaryPending(Dictionary<string, PendingEntry> value)
    {
        dictPendentesTerciario = value;
    }
}
