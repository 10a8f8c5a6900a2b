/*
 * Runs the server side of a scale load link. StartSession builds a ScaleProtocol, hooks its three
 * events and starts a background watcher thread. Incoming load messages are parsed by command
 * code, logged, and kept per key in three concurrent maps. Each ready, status or error event is
 * answered through RaiseDataSent with a one-byte ACK or NAK. The watcher periodically hands
 * snapshots of those maps to the ScaleImporter for this server id once the security policy's wait
 * time has passed. Stop ends the watcher loop and stops the importer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.WM;

internal sealed class BalanceScaleServer
{
    #region Variaveis Privadas

    /// <summary>
    /// ASCII ACK and NAK control codes; every reply this class sends is a single one of these
    /// bytes.
    /// </summary>
    private const byte ACK = 6;
    private const byte NAK = 21;

    /// <summary>
    /// Time of the last pending-item report. It starts at DateTime.MinValue, so the first watcher
    /// check that finds pending items reports at once.
    /// </summary>
    private DateTime LimpezaCadastro = new DateTime();
    private string _tipoBalanca;
    private Thread _threadCargaCadastro;
    private bool _threadCargaCadastroExecutando;
    private ScaleProtocol _portaSerial;
    private int _idServerId;

    /// <summary>
    /// Pending department/group entries from command 37, keyed by the six body characters after the
    /// first two. The latest message for a key replaces the previous one.
    /// </summary>
    private readonly ConcurrentDictionary<string, PendingEntry> _listaItensDepartamento =
        new ConcurrentDictionary<string, PendingEntry>();

    /// <summary>
    /// Pending specific-item entries from command 34, keyed by the six body characters starting at
    /// offset 6.
    /// </summary>
    private readonly ConcurrentDictionary<string, PendingEntry> _listaItensEspecifico =
        new ConcurrentDictionary<string, PendingEntry>();

    /// <summary>
    /// Pending entries from command 79, keyed like command 37 by body characters 2 to 7.
    /// </summary>
    private readonly ConcurrentDictionary<string, PendingEntry> _listaItensProdutoBalanca =
        new ConcurrentDictionary<string, PendingEntry>();

    /// <summary>
    /// Reply buffer reused for every ready message. Its single byte holds the outcome of the last
    /// message handled, and this same array is passed to the send handlers.
    /// </summary>
    private readonly byte[] _recusaCarga = new byte[] { NAK };

    #endregion Variaveis Privadas

    #region Propriedade Privadas

    public DateTime GetLastRun()
    {
        return LimpezaCadastro;
    }

    public void SetLastRun(DateTime value)
    {
        LimpezaCadastro = value;
    }

    /// <summary>
    /// Returns the scale type given to StartSession, not a message.
    /// </summary>
    public string GetLastMessage()
    {
        return _tipoBalanca;
    }

    private void SetTipoBalanca(string value)
    {
        _tipoBalanca = value;
    }

    internal ScaleProtocol GetSession()
    {
        return _portaSerial;
    }

    internal void SetSession(ScaleProtocol value)
    {
        _portaSerial = value;
    }

    #endregion

    #region Metodos Privados

    /// <summary>
    /// Must run before Stop or any event, since it sets the server id and the session that the
    /// handlers and the watcher rely on.
    /// </summary>
    internal void StartSession(int idServerId, string tipoBalanca)
    {
        _idServerId = idServerId;
        SetTipoBalanca(tipoBalanca);

        // The importer for this server id is started first because the watcher's reports are
        // queued into it.
        ScaleImporter.GetInstance(idServerId).Start(idServerId);

        SetSession(new ScaleProtocol());
        GetSession().ServerID = idServerId;
        // Each handler is removed before being added so the session never carries the same handler
        // twice.
        GetSession().MensagemErro -= PortaSerialAtiva_MensagemErro;
        GetSession().MensagemErro += PortaSerialAtiva_MensagemErro;
        GetSession().MensagemPronta -= PortaSerialAtiva_MensagemPronta;
        GetSession().MensagemPronta += PortaSerialAtiva_MensagemPronta;
        GetSession().SolicitacaoEstado -= PortaSerialAtiva_SolicitacaoEstado;
        GetSession().SolicitacaoEstado += PortaSerialAtiva_SolicitacaoEstado;

        // The flag is set before the thread starts so the loop does not exit on its first check.
        _threadCargaCadastroExecutando = true;
        _threadCargaCadastro = new Thread(ThreadCargaCadastro);
        _threadCargaCadastro.IsBackground = true;
        _threadCargaCadastro.Name = "Gerenciador.Comunicacao.CargaCadastro";
        _threadCargaCadastro.Start();
    }

    /// <summary>
    /// Polls every 100 ms but does real work only every 20 seconds. This lets Stop be noticed
    /// quickly without loading the security policy that often.
    /// </summary>
    private void ThreadCargaCadastro()
    {
        var st = new Stopwatch();
        st.Start();
        while (_threadCargaCadastroExecutando)
        {
            if (st.ElapsedMilliseconds >= 20000)
            {
                try
                {
                    st.Restart();
                    var tempoEspera = 0;
                    using (var politica =
                           new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                    {
                        // Wait time in minutes, re-read on each pass so a policy change takes
                        // effect without a restart.
                        tempoEspera = politica.CarregaPoliticaSegurancaAtual().TempoEsperaItensIndividuais;
                    }
                    if (_listaItensEspecifico.Count > 0 || _listaItensDepartamento.Count > 0 ||
                        _listaItensProdutoBalanca.Count > 0)
                    {
                        // Minutes are truncated before comparing: with a wait of 5, a gap of 5.9
                        // minutes counts as 5 and triggers, while 4.9 counts as 4 and does not.
                        // The maps are not cleared here, so the same items are reported again each
                        // period unless ClearPending is called.
                        if ((int) DateTime.Now.Subtract(GetLastRun()).TotalMinutes >= tempoEspera)
                        {
                            LogPendingCounts(_idServerId, "TIMEOUT CARGA");
                            SetLastRun(DateTime.Now);
                        }
                    }
                }
                catch (Exception ex)
                {
                    var msg = string.Format("Falha ao checar/salvar os itens individuais de carga: {0}",
                        ex.Message);
                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(_idServerId, string.Empty, 0,
                        msg.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.ExcecaoBalanca, null);
                }
                
            }

            Thread.Sleep(100);
        }
        st.Stop();
    }

    /// <summary>
    /// The three maps are cleared one after another, not as a single step, so an entry added
    /// between the calls can survive.
    /// </summary>
    internal void ClearPending()
    {
        _listaItensEspecifico.Clear();
        _listaItensDepartamento.Clear();
        _listaItensProdutoBalanca.Clear();
    }

    /// <summary>
    /// Copies each concurrent map into a plain Dictionary, so the queued report is a snapshot
    /// unaffected by later messages. It then logs the counts of specific and department/group items
    /// with the given reason. The product-code map is queued but its count is not logged. Any
    /// failure, including loading the configuration, goes to the application log and is not
    /// rethrown.
    /// </summary>
    internal void LogPendingCounts(int idServerId, string motivoSalvamento)
    {
        try
        {
            using (var config = new ConfiguracaoAplicacaoNegocio(idServerId))
            {
                config.CarregaConfiguracaoAtual();
                var ca = new PendingReport();
                ca.SetConfig(config.FConfiguracaoAplicacaoTO);
                ca.SetServerId(idServerId);
                ca.SetPendingItems(new Dictionary<string, PendingEntry>(_listaItensEspecifico));
                ca.SetPendingPrices(new Dictionary<string, PendingEntry>(_listaItensDepartamento));
                ca.SetPendingCodes(new Dictionary<string, PendingEntry>(_listaItensProdutoBalanca));
                ScaleImporter.GetInstance(idServerId).EnqueueBatch(ca);
                var msg = string.Format("Itens com cadastro específico: {0} | {1}",
                    ca.GetPendingItems().Count.ToString(), motivoSalvamento);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(idServerId, string.Empty, 0,
                    msg.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.CargaEmDisco, null);
                msg = string.Format("Itens com cadastro pelo departamento/grupo: {0} | {1}",
                    ca.GetPendingPrices().Count.ToString(), motivoSalvamento);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(idServerId, string.Empty, 0,
                    msg.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.CargaEmDisco, null);
            }
        }
        catch (Exception ex)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().Name,
                MethodBase.GetCurrentMethod().Name, false, true);
        }
    }

    /// <summary>
    /// Answers a status request for the scale number in BalancaSolicitada. It replies ACK when the
    /// legacy scale data yields a department for that number, recording the department in the send
    /// log, and NAK otherwise. A scale number that is not numeric throws, is logged, and no reply
    /// is sent.
    /// </summary>
    private void PortaSerialAtiva_SolicitacaoEstado(object sender, EventArgs e)
    {
        try
        {
            var resposta = new byte[] { NAK };
            var dpt = default(int?);
            using (var balMgvLegado = new BalancaNegocio(((ScaleProtocol) sender).ServerID))
            {
                var iBalanca = Convert.ToInt32(((ScaleProtocol) sender).BalancaSolicitada);
                
                if (balMgvLegado.SelecionaDadosDeptoBalanca(iBalanca, out var iDepto, out var depIndiv))
                {
                    dpt = iDepto;
                    resposta[0] = ACK;
                }
            }
            
            RaiseDataSent(((ScaleProtocol) sender).BalancaSolicitada, ((ScaleProtocol) sender).HandleID, resposta,
                ((ScaleProtocol) sender).Remetente, dpt);
        }
        catch (Exception ex)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().Name,
                MethodBase.GetCurrentMethod().Name, false, true);
        }
    }

    /// <summary>
    /// Handles a complete load message whose first two characters are the command code and whose
    /// rest is the body. For the body "AB123456..." under code 37 the key is "123456"; code 34
    /// takes six characters from offset 6 instead. Known codes are logged, stored or updated under
    /// their key and answered with ACK; unknown codes get NAK.
    /// </summary>
    private void PortaSerialAtiva_MensagemPronta(object sender, EventArgs e)
    {
        _recusaCarga[0] = NAK;
        var serverID = ((ScaleProtocol) sender).ServerID;
        // A failure such as a body too short for Substring, or an item record whose price is not
        // numeric, lands in the catch, is logged and turns the reply into NAK. The reply is sent
        // after the try in every case.
        try
        {
            _recusaCarga[0] = ACK;
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(serverID, ((ScaleProtocol) sender).BalancaSolicitada,
                ((ScaleProtocol) sender).HandleID, ((ScaleProtocol) sender).NovaMensagem.ConvertStringToByteList(),
                TipoInformacaoCargaRemotaTCP.MensagemDetectada, null);

            var branco = string.Empty;
            var cmdPluGrupoDepto = ((ScaleProtocol) sender).NovaMensagem.Substring(0, 2);
            var msg = ((ScaleProtocol) sender).NovaMensagem.Substring(2, ((ScaleProtocol) sender).NovaMensagem.Length - 2);
            switch (cmdPluGrupoDepto)
            {
                case "37":
                    branco = msg.Substring(2, 6);
                    GrupoDepDesc(branco, serverID, ((ScaleProtocol) sender).BalancaSolicitada,
                        ((ScaleProtocol) sender).HandleID);
                    // An existing key keeps its entry object and gets the newest scale id and
                    // body; a new key is added.
                    if (_listaItensDepartamento.ContainsKey(branco))
                    {
                        if (_listaItensDepartamento.ContainsKey(branco))
                        {
                            _listaItensDepartamento[branco]
                                .SetBalanceId(Convert.ToInt32(((ScaleProtocol) sender).BalancaSolicitada));
                        }

                        _listaItensDepartamento[branco].SetMessage(msg);
                    }
                    else
                    {
                        _listaItensDepartamento.TryAdd(branco,
                            new PendingEntry(Convert.ToInt32(((ScaleProtocol) sender).BalancaSolicitada), msg));
                    }

                    break;
                case "34":
                    branco = msg.Substring(6, 6);
                    // The record is parsed before storing, so a record that fails to parse is
                    // never added to the pending map.
                    CadeiaPara_Registro(msg, serverID, ((ScaleProtocol) sender).BalancaSolicitada,
                        ((ScaleProtocol) sender).HandleID);
                    if (_listaItensEspecifico.ContainsKey(branco))
                    {
                        if (_listaItensEspecifico.ContainsKey(branco))
                        {
                            _listaItensEspecifico[branco]
                                .SetBalanceId(Convert.ToInt32(((ScaleProtocol) sender).BalancaSolicitada));
                        }

                        _listaItensEspecifico[branco].SetMessage(msg);
                    }
                    else
                    {
                        _listaItensEspecifico.TryAdd(branco,
                            new PendingEntry(Convert.ToInt32(((ScaleProtocol) sender).BalancaSolicitada), msg));
                    }

                    break;
                case "79":
                    branco = msg.Substring(2, 6);
                    Grupo(branco, serverID, ((ScaleProtocol) sender).BalancaSolicitada, ((ScaleProtocol) sender).HandleID);
                    if (_listaItensProdutoBalanca.ContainsKey(branco))
                    {
                        if (_listaItensProdutoBalanca.ContainsKey(branco))
                        {
                            _listaItensProdutoBalanca[branco]
                                .SetBalanceId(Convert.ToInt32(((ScaleProtocol) sender).BalancaSolicitada));
                        }

                        _listaItensProdutoBalanca[branco].SetMessage(msg);
                    }
                    else
                    {
                        _listaItensProdutoBalanca.TryAdd(branco,
                            new PendingEntry(Convert.ToInt32(((ScaleProtocol) sender).BalancaSolicitada), msg));
                    }

                    break;
                default:
                    _recusaCarga[0] = NAK;
                    break;
            }
        }
        catch (Exception ex)
        {
            var logMensagem = string.Format("{0}.{1}: {2} --> {3}", GetType().ToString(),
                MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace);
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(serverID, string.Empty, 0,
                logMensagem.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.ExcecaoBalanca, null);
            _recusaCarga[0] = NAK;
        }

        RaiseDataSent(((ScaleProtocol) sender).BalancaSolicitada, ((ScaleProtocol) sender).HandleID, _recusaCarga,
            ((ScaleProtocol) sender).Remetente);
    }

    /// <summary>
    /// Only logs the key of a command 79 message.
    /// </summary>
    private void Grupo(string value, int serverId, string balanca, int handleId)
    {
        var logMensagem = string.Format("Processando mensagem de cadastro de grupo: {0}", value);
        LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(serverId, balanca, handleId,
            logMensagem.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.CadastroGenerico, null);
    }

    /// <summary>
    /// Only logs the key of a command 37 message.
    /// </summary>
    private void GrupoDepDesc(string value, int serverId, string balanca, int handleId)
    {
        var logMensagem = string.Format("Processando mensagem de cadastro de departamento/grupo: {0}", value);
        LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(serverId, balanca, handleId,
            logMensagem.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.CadastroGenerico, null);
    }

    /// <summary>
    /// Copies the message bytes into a buffer of ItemRecord's marshaled size, truncating longer
    /// input and leaving zero bytes after shorter input. It maps the buffer onto the struct to log
    /// code, first description part, price and key. The price is read as cents, so "001234" logs as
    /// 12.34, and a non-numeric price throws to the caller.
    /// </summary>
    private void CadeiaPara_Registro(string value, int serverId, string balanca, int handleId)
    {
        var tmpDadoBalanca = default(ScaleImporter.ItemRecord);
        var bufferByteStruct = new byte[Marshal.SizeOf(tmpDadoBalanca)];
        if (value.Length > Marshal.SizeOf(tmpDadoBalanca))
        {
            Buffer.BlockCopy(Metodos.ConvertStringToByteList(value), 0, bufferByteStruct, 0,
                Marshal.SizeOf(tmpDadoBalanca));
        }
        else
        {
            Buffer.BlockCopy(Metodos.ConvertStringToByteList(value), 0, bufferByteStruct, 0, value.Length);
        }

        var o = (object) tmpDadoBalanca;
        Metodos.ByteArrayToStructure(bufferByteStruct, ref o);
        tmpDadoBalanca = (ScaleImporter.ItemRecord) o;
        var logMensagem = string.Format(
            "Processando mensagem de cadastro de item específico: {0}.{1}.{2}.{3}",
            Metodos.ConvertByteListToString(tmpDadoBalanca.ItemCode).Trim(),
            Metodos.ConvertByteListToString(tmpDadoBalanca.DescriptionPart1).Trim(),
            (Convert.ToDecimal(
                Metodos.ConvertByteListToString(tmpDadoBalanca.PriceCents)) /
             100).ToString(
                "#####0.00"),
            Metodos.ConvertByteListToString(tmpDadoBalanca.ItemKey).Trim());
        LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(serverId, balanca, handleId,
            logMensagem.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.CadastroGenerico, null);
    }

    /// <summary>
    /// Logs the invalid message reported by the protocol and answers NAK.
    /// </summary>
    private void PortaSerialAtiva_MensagemErro(object sender, EventArgs e)
    {
        try
        {
            var resposta = new byte[] { NAK };

            var serverId = ((ScaleProtocol) sender).ServerID;
            var logMensagem = string.Format("ServerID {0} -> Mensagem Inválida recebida: {1}", serverId,
                ((ScaleProtocol) sender).ErroDetectado);
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(serverId, ((ScaleProtocol) sender).BalancaSolicitada,
                ((ScaleProtocol) sender).HandleID, logMensagem.ConvertStringToByteList(),
                TipoInformacaoCargaRemotaTCP.MensagemErroTCP, null);

            RaiseDataSent(((ScaleProtocol) sender).BalancaSolicitada, ((ScaleProtocol) sender).HandleID, resposta,
                ((ScaleProtocol) sender).Remetente);
        }
        catch (Exception ex)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().Name,
                MethodBase.GetCurrentMethod().Name, false, true);
        }
    }

    #endregion

    #region Eventos

    private EventHandler<EnvioDadosEvento> _enviaDadosEvent;

    /// <summary>
    /// Lock-free add: combines the handler with the current list and retries if another thread
    /// changed the field between the read and the CompareExchange.
    /// </summary>
    internal void AddDataSentHandler(EventHandler<EnvioDadosEvento> value)
    {
        var spinner = _enviaDadosEvent;
        EventHandler<EnvioDadosEvento> comparand;
        do
        {
            comparand = spinner;
            var updated = (EventHandler<EnvioDadosEvento>) Delegate.Combine(comparand, value);
            spinner = Interlocked.CompareExchange(ref _enviaDadosEvent, updated, comparand);
        } while (spinner != comparand);
    }

    /// <summary>
    /// Same retry loop using Delegate.Remove; removing a handler that is not attached leaves the
    /// list unchanged.
    /// </summary>
    internal void RemoveDataSentHandler(EventHandler<EnvioDadosEvento> value)
    {
        var spinner = _enviaDadosEvent;
        EventHandler<EnvioDadosEvento> comparand;
        do
        {
            comparand = spinner;
            var updated = (EventHandler<EnvioDadosEvento>) Delegate.Remove(comparand, value);
            spinner = Interlocked.CompareExchange(ref _enviaDadosEvent, updated, comparand);
        } while (spinner != comparand);
    }

    /// <summary>
    /// Sends the reply through the attached handlers, then logs it as sent under this server's id.
    /// With no handler attached, nothing is sent or logged. An exception from a handler skips the
    /// send log and is written to the application log.
    /// </summary>
    public void RaiseDataSent(string balanca, int handleId, byte[] resposta, string remetente,
        int? departamento = null)
    {
        try
        {
            // The field is read once into a local, so a concurrent remove cannot leave it null
            // at the call.
            var handler = _enviaDadosEvent;
            if (handler != null)
            {
                handler(this, new EnvioDadosEvento(remetente, resposta));
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(_idServerId, balanca, handleId, resposta,
                    TipoInformacaoCargaRemotaTCP.MensagemEnviada, departamento);
            }
        }
        catch (Exception ex)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().Name,
                MethodBase.GetCurrentMethod().Name, false, true);
        }
    }

    /// <summary>
    /// Clears the watcher flag and stops the importer. The watcher thread is not joined and ends
    /// after its current pass, and the session's event handlers stay attached.
    /// </summary>
    public void Stop()
    {
        try
        {
            _threadCargaCadastroExecutando = false;
            ScaleImporter.GetInstance(_idServerId).Stop();
        }
        catch (Exception ex)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().Name,
                MethodBase.GetCurrentMethod().Name, false, true);
        }
    }

    #endregion
}
