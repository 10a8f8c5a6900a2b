/*
 * Runs a TCP server that talks to remote scale equipment for many stores. Each sender IP is mapped
 * to a store through DicLojas, and each store code is mapped to a StoreSession in _udpBAL.
 * Incoming bytes are matched to a store by IP, logged, and passed to that store's session, which
 * answers with ProtocolConstants.Ack unless its machine is stopped. Data that a session wants to
 * send is routed back through the same server via the handler attached in Inicializa. The receive
 * and disconnect handlers index _udpBAL directly, so a store's session must be created with
 * Inicializa before its equipment talks.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using StoreSession = global::BalanceScaleServer;

namespace Alnolor.MGV7.WM
{
    public class TCPIPTOL
    {

        private TCPServerAlnolor _servidorTcp;        
        private bool _servidorIniciado;        
        private int _portaServidorTCP;
        /// <summary>
        /// Single shared instance, created on the first read of Objeto.
        /// </summary>
        private static TCPIPTOL _objeto;
        /// <summary>
        /// Keyed by store code (the loja argument and LojaTO.CodigoInt). Inicializa and Encerra
        /// also take _sync_lock so that removing an old session and adding a new one happen as one
        /// step.
        /// </summary>
        private readonly ConcurrentDictionary<int, StoreSession> _udpBAL = new ConcurrentDictionary<int, StoreSession>();
        /// <summary>
        /// Keyed by IP text. ObtemLojaPorIp passes the incoming address through Funcoes.CorrigeIP
        /// before lookup, so keys must be stored in that same corrected form. Code touching this
        /// public dictionary should lock on it, as the lookup does.
        /// </summary>
        public Dictionary<string, LojaTO> DicLojas = new Dictionary<string, LojaTO>();


        public TCPIPTOL()
        {
        }
        /// <summary>
        /// Static, so all instances serialise store start and stop on the same lock.
        /// </summary>
        private static readonly object _sync_lock = new object();

        public bool ServidorIniciado
        {
            get => _servidorIniciado;
            set => _servidorIniciado = value;
        }

        public int PortaServidorTCP
        {
            get => _portaServidorTCP;
        }

        /// <summary>
        /// Private, so the port only changes when the server is started (real port) or stopped (0).
        /// </summary>
        private void SetaPortaServidorTCP(int porta)
        {
            _portaServidorTCP = porta;
        }

        public static TCPIPTOL Objeto
        {
            get
            {
                if (_objeto == null)
                {
                    _objeto = new TCPIPTOL();
                }
                return _objeto;                
            }
        }        

        /// <summary>
        /// Returns null for an IP with no store. Every event handler treats null as a reason to
        /// skip store-specific work.
        /// </summary>
        private LojaTO ObtemLojaPorIp(string ip_remetente)
        {
            lock (DicLojas)
            {
                ip_remetente = Funcoes.CorrigeIP(ip_remetente);
                if (DicLojas.ContainsKey(ip_remetente))
                {
                    return DicLojas[ip_remetente];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Opens the port in the firewall, wires the four server events, sets every timeout to 5000
        /// ms and starts listening. If any step throws, the error is logged and neither the port
        /// nor ServidorIniciado is updated.
        /// </summary>
        public void InicializaServidorTCP(int porta)
        {
            try
            {
                Funcoes.AdicionaPortaAoFirewall("Servidor TCP/IP Alnolor WM", porta, Metodos.TipoPortaComunicacaoEnum.TCP_IP);
                _servidorTcp = new TCPServerAlnolor();
                _servidorTcp.OnConexaoClient -= _servidorTcp_OnConexaoClient;
                _servidorTcp.OnDesconexaoClient -= _servidorTcp_OnDesconexaoClient;
                _servidorTcp.OnChegadaDadosTCP -= _servidorTcp_OnChegadaDadosTCP;
                _servidorTcp.OnErroServer -= _servidorTcp_OnErroServer;

                _servidorTcp.OnConexaoClient += _servidorTcp_OnConexaoClient;
                _servidorTcp.OnDesconexaoClient += _servidorTcp_OnDesconexaoClient;
                _servidorTcp.OnChegadaDadosTCP += _servidorTcp_OnChegadaDadosTCP;
                _servidorTcp.OnErroServer += _servidorTcp_OnErroServer;
                _servidorTcp.UtilizaTimeoutCliente = true;
                _servidorTcp.TimeOutEmMsParaVerificarConexoesFechadas = 5000;
                _servidorTcp.TimeOutParaDesconectarCliente = 5000;
                _servidorTcp.TimeoutCliente = 5000;
                _servidorTcp.Inicializa(porta);

                // Reached only after Inicializa returned, so PortaServidorTCP and ServidorIniciado
                // reflect a server that actually started.
                SetaPortaServidorTCP(porta);
                ServidorIniciado = true;
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, GetType().Name, MethodBase.GetCurrentMethod().Name, false);
            }

        }

        //RECEBE DADOS IP DA BALANÇA
        private void _servidorTcp_OnChegadaDadosTCP(object sender, DadosProtocoloEventArgs e)
        {
            try
            {
                // Data from an IP not in DicLojas is dropped without a log entry.
                LojaTO loja = ObtemLojaPorIp(e.EnderecoRemetente);
                if (loja != null)
                {
                    // If the IP maps to a store with no session, this indexer throws
                    // KeyNotFoundException, which the catch below logs.
                    _udpBAL[loja.CodigoInt].SetLastRun(DateTime.Now);
                    ScaleImporter.GetInstance(loja.CodigoInt).TouchLastActivity();

                    // The raw bytes are logged before the session processes them, so the log holds
                    // the input even when TrataDados throws.
                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja.CodigoInt, _udpBAL[loja.CodigoInt].GetSession().BalancaSolicitada, e.HandleRemetente, e.Dado, TipoInformacaoCargaRemotaTCP.InformacaoRecebidaTcpIp);

                    _udpBAL[loja.CodigoInt].GetSession().TrataDados(e.Dado, e.EnderecoRemetente, e.HandleRemetente);
                    // TrataDados runs first so the acknowledgement decision sees the state after
                    // this message. A stopped machine gets no Ack.
                    if (!_udpBAL[loja.CodigoInt].GetSession().MaquinaParada)
                    {
                        _udpBAL[loja.CodigoInt].RaiseDataSent(
                            _udpBAL[loja.CodigoInt].GetSession().BalancaSolicitada, e.HandleRemetente, ProtocolConstants.Ack, e.EnderecoRemetente, null);
                    }
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, GetType().Name, MethodBase.GetCurrentMethod().Name, false);
            }
        }

        //RECEBE NOTIFICACAO DE CONEXAO
        private void _servidorTcp_OnConexaoClient(object sender, DadosConexaoEventArgs e)
        {
            try
            {
                // Connections from unknown IPs are still accepted by the server and only produce
                // an alert in the application log.
                LojaTO loja = ObtemLojaPorIp(e.EnderecoRemetente);
                if (loja != null)
                {
                    string mensagem_log =
                        String.Format(
                            "Nova conexão TCP/IP estabelecida pela loja {0}, ip enderecoRem {1} e handle {2}.",
                            loja.CodigoInt, e.EnderecoRemetente, e.HandleRemetente);

                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja.CodigoInt, String.Empty, e.HandleRemetente, Metodos.ConvertStringToByteList(mensagem_log), TipoInformacaoCargaRemotaTCP.InformacaoDeDepurac);
                }
                else
                {
                    LoggerApp.GeraLog(String.Format("Ip {0} com handle {1} não inicializado!", e.EnderecoRemetente,
                        e.HandleRemetente), CategoriaLogAplicacao.LogAlerta_2, true);
                }

            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, GetType().Name, MethodBase.GetCurrentMethod().Name, false);
            }

        }

        private void _servidorTcp_OnErroServer(object sender, EventArgs e)
        {
            try
            {
                TCPServerAlnolor aux = sender as TCPServerAlnolor;
                // aux is null when sender is not a TCPServerAlnolor; the exception that follows is
                // caught and logged.
                LoggerApp.GeraLog(String.Format("Erro servidor tcp ip WM {0}", aux.ErroServer), CategoriaLogAplicacao.Erro);
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, GetType().Name, MethodBase.GetCurrentMethod().Name, false);
            }
        }

        private void _servidorTcp_OnDesconexaoClient(object sender, DadosConexaoEventArgs e)
        {
            // The lookup is outside the try, so an exception from it goes back to the server that
            // raised the event.
            LojaTO loja = ObtemLojaPorIp(e.EnderecoRemetente);
            if (loja != null)
            {
                try
                {
                    string mensagem_log =
                        String.Format(
                            "Conexão TCP/IP encerrada a loja {0}, ip enderecoRem {1} e handle {2}.",
                            loja.CodigoInt, e.EnderecoRemetente, e.HandleRemetente);

                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja.CodigoInt, String.Empty, e.HandleRemetente, Metodos.ConvertStringToByteList(mensagem_log), TipoInformacaoCargaRemotaTCP.InformacaoDeDepurac);

                    // The session state is reset before logging the pending counts tagged
                    // "CLOSED", so the log shows what was still queued when the link dropped.
                    this._udpBAL[loja.CodigoInt].GetSession().ResetaMaquina();
                    this._udpBAL[loja.CodigoInt].LogPendingCounts(loja.CodigoInt, "CLOSED");
                }
                catch (Exception erro)
                {
                    // Errors are written to the store's remote-load log with handle 0, not to the
                    // application log.
                    string mensagemErro = String.Format("Erro [{0}.{1}]: {2} \n{3}", this.GetType().ToString(),
                            System.Reflection.MethodBase.GetCurrentMethod().Name, erro.Message, erro.StackTrace);

                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja.CodigoInt, String.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.InformacaoErro);
                }
                finally
                {
                    // ClearPending runs in finally so pending items are dropped even when the
                    // reset or the count logging throws; a store with no session is skipped.
                    StoreSession sessao;
                    if (_udpBAL.TryGetValue(loja.CodigoInt, out sessao))
                    {
                        sessao.ClearPending();
                    }
                }
            }
        }

        /// <summary>
        /// The finally block clears the port to 0 and the started flag even when Para throws.
        /// </summary>
        public void EncerraServidorTCP()
        {
            try
            {
                if (_servidorTcp != null)
                {
                    _servidorTcp.Para();
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, GetType().Name, MethodBase.GetCurrentMethod().Name, false);
            }
            finally
            {
                SetaPortaServidorTCP(0);
                ServidorIniciado = false;
            }
        }

        //INICIALIZA BALANÇA
        public bool Inicializa(int loja, string stringConexao)
        {
            // For a store that already has a session, the old one is stopped and removed first. A
            // fresh session is then added, started with the connection string, and given the send
            // handler. The handler is removed before it is added, so it is attached only once.
            bool retorno = false;
            try
            {
                lock (_sync_lock)
                {
                    if (_udpBAL.ContainsKey(loja))
                    {
                       EncerraLoja(loja);
                        
                    }
                    // Inside the lock, EncerraLoja has just removed any entry, so TryAdd succeeds
                    // and the indexer below finds the new session.
                    _udpBAL.TryAdd(loja, new StoreSession());
                _udpBAL[loja].StartSession(loja, stringConexao);
                _udpBAL[loja].RemoveDataSentHandler(_udpBAL_OnEventoEnviaDadosPorRede);
                _udpBAL[loja].AddDataSentHandler(_udpBAL_OnEventoEnviaDadosPorRede);
                    retorno = true;
                }
                
            }
            catch (Exception erro)
            {
                string mensagemErro = String.Format("Erro [{0}.{1}]: {2} \n{3}", this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, erro.Message, erro.StackTrace);

                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja, String.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.InformacaoErro);
                // The session may already be in _udpBAL when a later step throws, so false does
                // not guarantee that the store has no entry.
                retorno = false;
            }
            return retorno;
        }

        //RECEBE EVENTO PARA ENVIO DE INFORMAÇÕES TCP
        private void _udpBAL_OnEventoEnviaDadosPorRede(object sender, EnvioDadosEvento e)
        {
            // The whole of e.Dados is sent to e.EnderecoIp. There is no try here, so an exception
            // goes back to the session that raised the event.
            _servidorTcp.EnviaCliente(e.Dados, e.Dados.Length, e.EnderecoIp);
        }

        /// <summary>
        /// Runs without _sync_lock. It returns true only when a session exists and its
        /// GetLastMessage equals stringConexao. For example, a session started with string A
        /// returns true for A and false for B.
        /// </summary>
        public bool LojaInicializada(int loja, string stringConexao)
        {
            bool retorno = false;
            if (_udpBAL.ContainsKey(loja))
            {
                retorno = _udpBAL[loja].GetLastMessage() == stringConexao;
            }
           
            return retorno;
        }

        /// <summary>
        /// Returns false for a store with no session. Otherwise the session is stopped and removed
        /// while the lock is held.
        /// </summary>
        public bool Encerra(int loja)
        {
            lock (_sync_lock)
            {
                bool retorno = false;
                if (_udpBAL.ContainsKey(loja))
                {
                    EncerraLoja(loja);
                    retorno = true;
                }
                return retorno;
            }
        }
        
        /// <summary>
        /// TryRemove runs before Stop, so the store leaves _udpBAL even if Stop throws. Callers
        /// hold _sync_lock.
        /// </summary>
        private void EncerraLoja(int loja)
        {
            try
            {
                StoreSession balAux = null;
                _udpBAL.TryRemove(loja, out balAux);
                if (balAux != null)
                {
                    balAux.Stop();
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, GetType().Name, MethodBase.GetCurrentMethod().Name, false);
            }
        }


    }
}
