/*
 * Drives a WiFi module over a serial port through one shared instance. It negotiates the baud
 * rate, brings the board up, scans for and joins networks, sets the IP and manages TCP client and
 * server sockets. Commands go out through EnviaComandoAguardaResposta, which records the last
 * command sent and polls a flag. Incoming bytes go from TrataDadosProntos to the protocol object
 * and then to TrataResultadoProtocolo, which sets the flag that matches that command and resets it
 * to NONE. In server mode a background thread drains a queue of TCP commands and polls connection
 * status every 5 s. Callers initialize the board, connect (join plus IP) and only then open
 * sockets.
 */
namespace Alnolor.Componentes.WiFi
{
    #region Usings
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    using Alnolor.Componentes.Eventos;
    using System.Diagnostics;

    using System.IO.Ports;
    #endregion


    public class RS9110_N_11_24 : Periferico
    {

        /// <summary>
        /// TrataResultadoProtocolo sets each of these flags when the reply to its matching command
        /// starts with OK; foundBootloader, foundSincronismo and foundScan have their own checks.
        /// Senders pass a flag by out reference into EnviaComandoAguardaResposta, so the wait loop
        /// sees the handler's write on that same field. foundJoin and foundIpModeDHCP also gate
        /// AbreSocketTCP and the administrator loop.
        /// </summary>
        bool foundFirst = false;
        bool foundMAC = false;
        bool foundBootloader = false;
        bool foundSincronismo = false;
        bool foundScan = false;
        bool foundModeMAC = false;
        bool foundJoin = false;
        bool foundKEY = false;
        bool foundBand = false;
        bool foundReset = false;
        bool foundLeave = false;
        bool foundFirmWare = false;
        bool foundAuthModeData = false;
        bool foundIpModeDHCP = false;
        bool foundOpenTcpSocket = false;
        bool foundCloseTcpSocket = false;
        bool foundQueryStatus = false;
        bool foundOpenClientTCP = false;
        bool foundSendData = false;

        /// <summary>
        /// Holds the text after "OK" from the last FIRMWARE reply. It is emptied whenever any
        /// FIRMWARE reply arrives.
        /// </summary>
        string strFirmWare = string.Empty;
        /// <summary>
        /// Holds the list TrataScan built last, including an empty one after an ERROR reply.
        /// CarregaListaAps hands this to its caller.
        /// </summary>
        List<DadosAp> listaAPs = null;

        /// <summary>
        /// Holds the handle byte from the last OPEN_TCP_SOCKET or OPEN_CLIENT_TCP reply, or -1 when
        /// the open was not acknowledged.
        /// </summary>
        int tcpHandle = -1;
        /// <summary>
        /// -1 means no server. Any other value is the listening port and, while the board is
        /// initialized, keeps the administrator loop running.
        /// </summary>
        int tcpPortaServidor = -1;
        /// <summary>
        /// True while TrataResultadoProtocolo runs. The administrator thread sends nothing until it
        /// is false again.
        /// </summary>
        bool processandoResposta = false;
        /// <summary>
        /// Appended to every CONN_TCP command. The post-increment makes the first connection use 1,
        /// the next 2, and so on.
        /// </summary>
        int tcpIDAux = 1;
        List<DadosClienteTCP> clientesTCP = new List<DadosClienteTCP>();
        /// <summary>
        /// Null when no administrator thread runs. The thread resets it on exit so
        /// InicializaServidor can start a new one.
        /// </summary>
        Thread threadAdministrador = null;
        // The receive handler, the caller's thread and the administrator thread all use the queue
        // and the list, so the list is locked on itself and a command is sent under travaComando.
        ConcurrentQueue<ComandoTCP> filaComandosTCP = new ConcurrentQueue<ComandoTCP>();
        object travaComando = new object();

        /// <summary>
        /// Selects which switch case in TrataResultadoProtocolo handles the next reply. It is set
        /// before sending and reset to NONE after each non-TCP reply, so NONE means no reply is
        /// pending.
        /// </summary>
        EnumCmdRS9110_N_11_24 ultimoComandoEnviado;
        bool baudSincronizadoAutomaticamente = false;
        bool placaInicializada = false;
        int porta = 0;
        /// <summary>
        /// When true, VerificaConexoesServidor keeps only the most recently active connected server
        /// entry.
        /// </summary>
        bool permiteApenasUmaConexaoSimultanea = false;

        /// <summary>
        /// The serial port starts at 8 data bits, two stop bits, no parity and 115200 baud.
        /// NegociaBaudRate may later change the rate.
        /// </summary>
        private RS9110_N_11_24() : base()
        {
       
            this.DataBits = 8;
            this.StopBits = System.IO.Ports.StopBits.Two;
            this.Paridade = System.IO.Ports.Parity.None;
            this.BaudRate = 115200;

            this.MeioComunicacao = MeioComunicacao.Serial;

            // Parsed replies reach TrataResultadoProtocolo and raw port data reaches
            // TrataDadosProntos. Removing each handler before adding it leaves exactly one
            // subscription.
            this.ProtocoloComunicacao = new PAT_RS9110_N_11_24();

            (this.ProtocoloComunicacao as PAT_RS9110_N_11_24).OnResultadoProtocolo -= new DadosProtocoloEventHandler(this.TrataResultadoProtocolo);
            (this.ProtocoloComunicacao as PAT_RS9110_N_11_24).OnResultadoProtocolo += new DadosProtocoloEventHandler(this.TrataResultadoProtocolo);

            this.OnDadosProntos -= new DadosProtocoloEventHandler(this.TrataDadosProntos);
            this.OnDadosProntos += new DadosProtocoloEventHandler(this.TrataDadosProntos);

        }


        /// <summary>
        /// Created by Instancia and cleared by EncerraPlaca.
        /// </summary>
        private static RS9110_N_11_24 instancia = null;

        /// <summary>
        /// Raised with the text of every parsed reply (Arg2 byte count, Arg4 raw bytes), with the
        /// raw incoming data in TrataDadosProntos, and with a baud-rate message from
        /// InicializaPlaca.
        /// </summary>
        public event System.EventHandler<EventoPadrao> onDadoRecebido;

        /// <summary>
        /// Raised by TrataScan with the access point list in Arg4. It is built with false after an
        /// ERROR reply and with true otherwise.
        /// </summary>
        public event System.EventHandler<EventoPadrao> onScan;

        /// <summary>
        /// Raised from an OK IP_CONFIG reply with three dotted values in Arg1 to Arg3.
        /// </summary>
        public event System.EventHandler<EventoPadrao> onIpConfigurado;

        /// <summary>
        /// Raised for each parsed reply that is not an +EVENT= or +INCOMING= frame. Arg5 is false
        /// for +ERR= replies.
        /// </summary>
        public event System.EventHandler<EventoPadrao> onComandoTratato;

        /// <summary>
        /// Raised with the payload and handle of each +EVENT= frame. IP and port are left empty and
        /// zero.
        /// </summary>
        public event System.EventHandler<DadosRecebidosTCPEvento> onDadoRecebidoPeloSocket;


        public EnumCmdRS9110_N_11_24 UltimoComandoEnviado { get { return ultimoComandoEnviado; } }

        private void DefineUltimoComando(EnumCmdRS9110_N_11_24 comando)
        {
            ultimoComandoEnviado = comando;
        }


        public bool BaudSincronizadoAutomaticamente { get { return baudSincronizadoAutomaticamente; } }

        private void DefineBaudSincronizado(bool valor)
        {
            baudSincronizadoAutomaticamente = valor;
        }


        public bool PlacaInicializada { get { return placaInicializada; } }

        private void DefinePlacaInicializada(bool valor)
        {
            placaInicializada = valor;
        }


        public int Porta { get { return porta; } }

        private void DefinePorta(int valor)
        {
            porta = valor;
        }


        public bool PermiteApenasUmaConexaoSimultanea { get { return permiteApenasUmaConexaoSimultanea; } }

        private void DefinePermiteApenasUmaConexaoSimultanea(bool valor)
        {
            permiteApenasUmaConexaoSimultanea = valor;
        }


        /// <summary>
        /// Both conditions must hold. AdministraConexoes ends its loop as soon as either turns
        /// false.
        /// </summary>
        public bool ServidorTCPIniciado
        {
            get { return this.PlacaInicializada && tcpPortaServidor != -1; }
        }

        #region Criaçao do objeto RS9110_N_11_24
        /// <summary>
        /// Builds the object on the first call, or again after EncerraPlaca cleared the field.
        /// </summary>
        public static RS9110_N_11_24 Instancia()
        {
            if (instancia == null)
            {
                instancia = new RS9110_N_11_24();
            }

            return instancia;
        }
        #endregion


        private void TrataResultadoProtocolo(object sender, DadosProtocoloEventArgs e)
        {
            try
            {
                processandoResposta = true;
                // Bytes become text, trimmed, with every NUL character removed. All prefix checks
                // below upper-case the text first.
                string strResultado = Metodos.ConvertByteListToString(e.Dado).Trim().Replace(((char)0x00).ToString(), string.Empty);
                bool eventoTCP = false;

                try
                {
                    // The frame carries the handle at byte 11, an Int16 length at byte 12 in
                    // machine byte order and the payload from byte 14. For example, length bytes
                    // 05 00 on a little-endian machine copy bytes 14 to 18. The frame is parsed
                    // only when someone subscribes.
                    if (strResultado.ToUpper().StartsWith("+EVENT="))
                    {
                        eventoTCP = true;
                        if (onDadoRecebidoPeloSocket != null)
                        {
                            var Args = new DadosRecebidosTCPEvento();

                            int handle = Convert.ToInt32(e.Dado[11]);
                            int lenData = BitConverter.ToInt16(e.Dado, 12);
                            byte[] data = new byte[lenData];
                            Buffer.BlockCopy(e.Dado, 14, data, 0, lenData);

                            Args.DadosProtocolo = e;
                            Args.Dados = data;
                            Args.IP = string.Empty;
                            Args.Porta = 0;
                            Args.Handle = handle;

                            // The handle is refreshed or added. An unknown handle becomes a server
                            // entry because the data arrived on an accepted connection.
                            this.AtualizaClienteServidor(handle);

                            onDadoRecebidoPeloSocket(this, Args);
                        }
                    }

                    // The handle sits at byte 12 and its entry is removed. For a server entry an
                    // OPEN_TCP_SOCKET marker is queued, which the administrator thread turns into
                    // a status query plus a check that reopens the listening socket once no server
                    // entry remains.
                    if (strResultado.ToUpper().StartsWith("+INCOMING="))
                    {
                        eventoTCP = true;
                        int handle = Convert.ToInt32(e.Dado[12]);

                        var existe = this.RemoveCliente(handle);

                        if (existe != null)
                        {
                            if (existe.TipoConexao == EnumTipoconexao.servidor)
                            {
                                var cmd = new ComandoTCP();
                                cmd.Comando = EnumCmdRS9110_N_11_24.OPEN_TCP_SOCKET;
                                this.filaComandosTCP.Enqueue(cmd);
                            }
                        }
                    }
                }
                catch (Exception excptn)
                {
                    // A bad TCP frame is only logged, and the events below are still raised for
                    // it.
                    Console.WriteLine("Falha" + excptn.Message);
                }

                if (!eventoTCP && onComandoTratato != null)
                {
                    var Args = new EventoPadrao();
                    Args.Arg1 = strResultado;
                    Args.Arg2 = this.UltimoComandoEnviado.ToString();
                    Args.Arg4 = e.Dado;
                    Args.Arg5 = true;

                    // A reply starting with +ERR= reports failure. When the frame has at least 6
                    // bytes, Arg3 carries byte 5 as a number.
                    if (strResultado.ToUpper().StartsWith("+ERR="))
                    {
                        Args.Arg5 = false;

                        if (e.QtdBytes >= 6)
                        {
                            Args.Arg3 = string.Format("Erro: {0}", e.Dado[5]);
                        }

                    }

                    onComandoTratato(this, Args);
                }

                if (onDadoRecebido != null)
                {
                    var Args = new EventoPadrao(strResultado);
                    Args.Arg2 = e.QtdBytes.ToString();
                    Args.Arg4 = e.Dado;

                    onDadoRecebido(this, Args);
                }

                // TCP frames stop here so they never match the switch or clear a pending command.
                if (eventoTCP)
                {
                    return;
                }

                #region Protocolo Sem Fio

                // Until INIT is acknowledged, text containing UART_BTL_VER marks the bootloader as
                // seen, and InicializaParametros waits on that. InicializaPlaca sets foundFirst
                // after success, so later text skips this check.
                if (!foundFirst)
                {
                    if (strResultado.ToUpper().Contains("UART_BTL_VER"))
                    {
                        foundBootloader = true;
                        return;
                    }
                }

                // This text gets a raw reply sent without protocol framing. The return leaves the
                // pending command untouched.
                if (strResultado.ToUpper().Contains("BLGLDR_READY".ToUpper()))
                {
                    var bomBuffer = Metodos.ConvertStringToByteList("IGNORED");
                    this.EnviaMensagemSemProtocolo(bomBuffer, false, 1024);
                    return;
                }

                try
                {
                    // A flag is set only for an OK reply to the pending command. Any other reply
                    // still clears the pending command, so the sender keeps polling until its
                    // timeout and then retries.
                    switch (this.UltimoComandoEnviado)
                    {
                        case EnumCmdRS9110_N_11_24.MAC:
                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                foundMAC = true;
                            }
                            break;

                        case EnumCmdRS9110_N_11_24.BAND:
                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                foundBand = true;
                            }
                            break;

                        case EnumCmdRS9110_N_11_24.INIT:
                            // The INIT case only acts while foundFirst is false.
                            // InicializaParametros resets it before sending.
                            if (!foundFirst)
                            {
                                if (strResultado.ToUpper().StartsWith("OK"))
                                {
                                    foundFirst = true;
                                }
                            }
                            break;

                        case EnumCmdRS9110_N_11_24.NETWORK_TYPE:
                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                foundModeMAC = true;
                            }
                            break;

                        case EnumCmdRS9110_N_11_24.DISCONNECT:
                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                foundLeave = true;
                            }
                            break;


                        case EnumCmdRS9110_N_11_24.RESET:
                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                foundReset = true;
                            }
                            break;

                        case EnumCmdRS9110_N_11_24.JOIN:
                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                foundJoin = true;
                            }
                            break;

                        case EnumCmdRS9110_N_11_24.AUTH_MODE:
                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                foundAuthModeData = true;
                            }
                            break;

                        case EnumCmdRS9110_N_11_24.SENHA:
                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                foundKEY = true;
                            }
                            break;

                        case EnumCmdRS9110_N_11_24.SCAN:
                            this.TrataScan(e.Dado, e.QtdBytes);
                            break;

                        case EnumCmdRS9110_N_11_24.FIRMWARE:
                            // Substring(2) drops the leading "OK", so "OKabc" stores "abc". A
                            // non-OK reply leaves the text empty.
                            strFirmWare = string.Empty;

                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                foundFirmWare = true;
                                strFirmWare = strResultado.Substring(2);
                            }
                            break;

                        case EnumCmdRS9110_N_11_24.IP_CONFIG:
                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                foundIpModeDHCP = true;
                                this.TrataIpConfigurado(e.Dado, e.QtdBytes);
                            }
                            break;

                        case EnumCmdRS9110_N_11_24.OPEN_TCP_SOCKET:

                            // Reset first so a refused open leaves -1 for AbreSocketTCP to return.
                            tcpHandle = -1;

                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                foundOpenTcpSocket = true;
                                // The reply's byte 2 is the new socket handle.
                                tcpHandle = Convert.ToInt16(e.Dado[2]);
                            }
                            break;

                        case EnumCmdRS9110_N_11_24.QUERY_CX_STATUS:
                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                this.TrataStatusConexao(e.Dado);
                            }
                            break;

                        case EnumCmdRS9110_N_11_24.OPEN_CLIENT_TCP:
                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                foundOpenClientTCP = true;
                                tcpHandle = Convert.ToInt16(e.Dado[2]);
                            }
                            break;

                        case EnumCmdRS9110_N_11_24.CLOSE_TCP_SOCKET:
                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                foundCloseTcpSocket = true;
                            }
                            break;

                        case EnumCmdRS9110_N_11_24.SEND_DATA:
                            if (strResultado.ToUpper().StartsWith("OK"))
                            {
                                foundSendData = true;
                            }
                            break;
                    }
                }
                catch (Exception excptn)
                {
                    Console.WriteLine("Falha" + excptn.Message);
                }
                finally
                {
                    // Runs after every non-TCP reply, even one that threw. The administrator loop
                    // waits for NONE before it sends again.
                    this.DefineUltimoComando(EnumCmdRS9110_N_11_24.NONE);
                }

                #endregion

            }
            catch (Exception excptn)
            {
                Console.WriteLine("Falha" + excptn.Message);
            }
            finally
            {
                // Cleared even after an exception so the administrator thread is not blocked for
                // good.
                this.processandoResposta = false;
            }
        }

        /// <summary>
        /// Sends the closes directly; the entries stay in the list.
        /// </summary>
        private void FechaConexoes(EnumTipoconexao tipo)
        {
            DadosClienteTCP[] clientes;
            lock (clientesTCP)
            {
                // A snapshot is taken under the lock. Each close then runs outside it, taking up
                // to two 500 ms tries, so the receive handler can still lock the list.
                clientes = clientesTCP.ToArray();
            }
            for (int count = 0; count < clientes.Length; count++)
            {
                if (clientes[count].TipoConexao == tipo)
                {
                    this.FechaSocket(clientes[count].Handle, false);
                }
            }

        }



        /// <summary>
        /// When queuing, it returns true at once and the administrator thread sends the close
        /// later. Otherwise the close is sent now with 2 tries of 500 ms, and it returns whether an
        /// OK arrived.
        /// </summary>
        private bool FechaSocket(int handle, bool enfileirarComando)
        {
            if (enfileirarComando)
            {
                var info = new ComandoTCP();
                info.Comando = EnumCmdRS9110_N_11_24.CLOSE_TCP_SOCKET;
                info.Dado = "handle=" + handle.ToString();
                this.filaComandosTCP.Enqueue(info);
                return true;
            }

            return this.EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.CLOSE_TCP_SOCKET, "handle=" + handle.ToString(), out foundCloseTcpSocket, 2, 500);
            
        }

        /// <summary>
        /// Removes the first entry with this handle and returns it, or returns null when none
        /// matches.
        /// </summary>
        private DadosClienteTCP RemoveCliente(int handle)
        {
            lock (clientesTCP)
            {
                var result = clientesTCP.Find(delegate(DadosClienteTCP cliente) { return cliente.Handle == handle; });
                if (result != null)
                {
                    clientesTCP.Remove(result);
                }

                return result;
            }
        }

        /// <summary>
        /// Refreshes the last-activity time of the entry, or adds a server entry for a handle not
        /// yet listed.
        /// </summary>
        private void AtualizaClienteServidor(int handle)
        {
            lock (clientesTCP)
            {
                var existe = clientesTCP.Find(delegate(DadosClienteTCP cliente) { return cliente.Handle == handle; });
                if (existe == null)
                {
                    var dado = new DadosClienteTCP(handle, EnumTipoconexao.servidor);
                    dado.DataUltimaComunicacao = DateTime.Now;
                    clientesTCP.Add(dado);
                }
                else
                {
                    existe.DataUltimaComunicacao = DateTime.Now;
                }
            }


        }


        /// <summary>
        /// Runs on the background thread every 10 ms. It acts only when no reply is pending, the
        /// board is initialized, a network is joined, a server port is set and the handler is idle,
        /// and it handles at most one queued item per pass.
        /// </summary>
        private void AdministraConexoes()
        {
            Stopwatch timer = new Stopwatch();
            timer.Start();

            while (this.ServidorTCPIniciado)
            {
                if (this.UltimoComandoEnviado == EnumCmdRS9110_N_11_24.NONE)
                {
                    if (this.PlacaInicializada && foundJoin && tcpPortaServidor != -1)
                    {
                        if (!this.processandoResposta)
                        {
                            if (this.filaComandosTCP != null && this.filaComandosTCP.Any())
                            {
                                this.filaComandosTCP.TryDequeue(out ComandoTCP info);
                                if (info != null)
                                {
                                    // This marker is never sent as is. It triggers a status
                                    // refresh and the server-socket check instead.
                                    if (info.Comando == EnumCmdRS9110_N_11_24.OPEN_TCP_SOCKET)
                                    {
                                        this.ConsultaStatusConexoes();
                                        this.VerificaConexoesServidor();
                                    }
                                    else
                                    {
                                        // With 1 try and a 1 ms timeout this returns almost at
                                        // once. The reply is matched later because the last
                                        // command stays set, and the loop waits for NONE before
                                        // the next item.
                                        this.EnviaComandoAguardaResposta(info.Comando, info.Dado, out foundQueryStatus, 1, 1);
                                        Thread.Sleep(100);
                                    }
                                }
                            }
                            else
                            {
                                // When the queue is empty, status is polled about every 5 s.
                                if (timer.ElapsedMilliseconds >= 5000 && this.ServidorTCPIniciado)
                                {
                                    this.ConsultaStatusConexoes();
                                    this.VerificaConexoesServidor();
                                    timer.Restart();
                                }
                            }


                        }

                    }
                }


                Thread.Sleep(10);
            }

            // Reached once the server is stopped or the board is marked not initialized.
            threadAdministrador = null;

        }

        private void VerificaConexoesServidor()
        {
            // Connected server entries are sorted newest activity first and all but the first are
            // closed and removed. For example, entries last seen 1 s, 3 s and 5 s ago keep only
            // the 1 s one.
            if (this.PermiteApenasUmaConexaoSimultanea)
            {
                //Nao deixa mais do que uma comunicaçao servidor ativa
                List<DadosClienteTCP> servidores;
                lock (clientesTCP)
                {
                    servidores = this.clientesTCP.Where(q => q.Conectada && q.TipoConexao == EnumTipoconexao.servidor).OrderByDescending(q => q.DataUltimaComunicacao).ToList();
                }
                if (servidores.Count(x => x.TipoConexao == EnumTipoconexao.servidor) > 1)
                {
                    for (int count = 1; count < servidores.Count; count++)
                    {
                        this.FechaSocket(servidores[count].Handle, false);
                        lock (clientesTCP)
                        {
                            this.clientesTCP.Remove(servidores[count]);
                        }
                    }


                }


            }

            int qtdServidores;
            lock (clientesTCP)
            {
                qtdServidores = this.clientesTCP.Count(x => x.TipoConexao == EnumTipoconexao.servidor);
            }
            // With no server entry left, a new listening socket is opened on the stored port.
            if (qtdServidores == 0)
            {
                this.AbreSocketServidor();
            }

        }

        /// <summary>
        /// Queries each listed handle with 1 try of 500 ms plus the 500 ms pause, so about 1 s per
        /// silent handle. Four silent handles take about 4 s. Returns false if any handle was not
        /// answered.
        /// </summary>
        private bool ConsultaStatusConexoes()
        {
            bool ret = true;
            if (clientesTCP != null)
            {
                DadosClienteTCP[] clientes;
                lock (clientesTCP)
                {
                    clientes = clientesTCP.ToArray();
                }
                for (int count = 0; count < clientes.Length; count++)
                {
                    string dados = "handle=" + clientes[count].Handle.ToString();
                    if (!this.EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.QUERY_CX_STATUS, dados, out foundQueryStatus, 1, 500))
                    {
                        ret = false;
                    }
                }

            }
            return ret;
        }

        private void TrataStatusConexao(byte[] buffer)
        {
            this.foundQueryStatus = buffer.Length >= 9;

            if (this.foundQueryStatus)
            {
                int handle = buffer[2];
                string ip = Convert.ToInt16(buffer[3]).ToString() + "." + Convert.ToInt16(buffer[4]).ToString() + "." + Convert.ToInt16(buffer[5]).ToString() + "." +
                        Convert.ToInt16(buffer[6]).ToString();


                DadosClienteTCP existe;
                lock (clientesTCP)
                {
                    existe = this.clientesTCP.Find(delegate(DadosClienteTCP cliente) { return cliente.Handle == handle; });
                }

                // Only handles already listed are updated. A reply for an unknown handle is
                // dropped.
                if (existe != null)
                {
                    int port = System.BitConverter.ToInt16(buffer, 7);
                    existe.IP = ip;
                    existe.porta = port;
                    existe.Conectada = !(handle == -1);

                    if (existe.Conectada)
                    {
                        existe.DataUltimaComunicacao = DateTime.Now;
                    }
                }
            }
        }

        private void TrataIpConfigurado(byte[] buffer, int lenBuffer)
        {
            if (this.onIpConfigurado != null)
            {
                var Args = new EventoPadrao(true);

                string localIP = Convert.ToInt16(buffer[8]).ToString() + "." + Convert.ToInt16(buffer[9]).ToString() + "." + Convert.ToInt16(buffer[10]).ToString() + "." +
                                Convert.ToInt16(buffer[11]).ToString();
                string macEther = Convert.ToInt16(buffer[12]).ToString() + "." + Convert.ToInt16(buffer[13]).ToString() + "." + Convert.ToInt16(buffer[14]).ToString() + "." +
                                Convert.ToInt16(buffer[15]).ToString();
                string subnetMask = Convert.ToInt16(buffer[16]).ToString() + "." + Convert.ToInt16(buffer[17]).ToString() + "." + Convert.ToInt16(buffer[18]).ToString() + "." +
                                Convert.ToInt16(buffer[19]).ToString();


                Args.Arg1 = localIP;
                Args.Arg2 = macEther;
                Args.Arg3 = subnetMask;

                onIpConfigurado(this, Args);
            }
        }

        private List<DadosAp> TrataScan(byte[] buffer, int lenBuffer)
        {
            List<DadosAp> dadosAPRetorno = new List<DadosAp>();

            try
            {
                // An ERROR reply raises onScan with an empty list and clears foundScan, so
                // CarregaListaAps waits out its full 5 s.
                if (Metodos.ConvertByteListToString(buffer).Trim().ToUpper().StartsWith("ERROR"))
                {
                    if (onScan != null)
                    {
                        var Args = new EventoPadrao(false);
                        Args.Arg4 = dadosAPRetorno;
                        onScan(this, Args);
                    }

                    foundScan = false;
                    return dadosAPRetorno;
                }

                int index = 0;


                // After a 2-byte header each record takes 34 bytes: a 32-byte SSID, one security
                // byte and one signal byte. A 104-byte buffer therefore holds 3 records.
                index += 2;

                while (index < buffer.Length)
                {
                    var dadosAP = new DadosAp();
                    byte[] result = new byte[32];
                    Buffer.BlockCopy(buffer, index, result, 0, 32);
                    index += 32;

                    dadosAP.SSID = Metodos.ConvertByteListToString(result).Trim().Replace(((char)0x00).ToString(), string.Empty);

                    result = new byte[1];
                    result[0] = buffer[index];
                    index++;

                    // Security 0 means none, 1 means WPA_PSK_AES and 2 means WPA2_PSK_AES. Any
                    // other value is mapped to WEP64.
                    int seguranca = Convert.ToInt32(result[0]);
                    if (seguranca == 0)
                    {
                        dadosAP.Seguranca = Network.EnumTipoSegurancaWiFi.NENHUM;
                    }
                    else if (seguranca == 1)
                    {
                        dadosAP.Seguranca = Network.EnumTipoSegurancaWiFi.WPA_PSK_AES;
                    }
                    else if (seguranca == 2)
                    {
                        dadosAP.Seguranca = Network.EnumTipoSegurancaWiFi.WPA2_PSK_AES;
                    }
                    else
                    {
                        dadosAP.Seguranca = Network.EnumTipoSegurancaWiFi.WEP64;
                    }

                    result[0] = buffer[index];
                    dadosAP.Sinal = System.Convert.ToInt32(result[0]);
                    index++;

                    // When an SSID repeats, only its first record is kept.
                    if (!dadosAPRetorno.Exists(p => p.SSID == dadosAP.SSID))
                    {
                        dadosAPRetorno.Add(dadosAP);
                    }
                }


                if (onScan != null)
                {
                    var Args = new EventoPadrao(true);
                    Args.Arg4 = dadosAPRetorno;
                    onScan(this, Args);
                }

                // Set after the event so a waiting CarregaListaAps finds listaAPs already
                // assigned.
                foundScan = true;
                return dadosAPRetorno;
            }
            finally
            {
                // Runs on every path, including errors, so listaAPs always holds the latest list
                // built.
                this.listaAPs = dadosAPRetorno;
            }
        }


        private void TrataDadosProntos(object sender, DadosProtocoloEventArgs e)
        {

            if (onDadoRecebido != null)
            {
                this.onDadoRecebido(this, new EventoPadrao(Metodos.ConvertByteListToString(e.Dado)));
            }

            // A first byte of 0x55 ends the wait in AguardaSincronismo during baud negotiation.
            if (e.Dado.Length > 0)
            {
                if (e.Dado[0] == 85)
                {
                    foundSincronismo = true;
                }
            }

            if (this.ProtocoloComunicacao != null)
            {
                // The parser raises OnResultadoProtocolo, which the constructor wired to
                // TrataResultadoProtocolo.
                this.ProtocoloComunicacao.TrataDados(e.Dado);
            }
        }


        /// <summary>
        /// The command is recorded before sending so that even a fast reply is matched by the
        /// switch. The call does not wait and does not take travaComando.
        /// </summary>
        private bool EnviaComando(EnumCmdRS9110_N_11_24 enviar, string dado)
        {
            this.DefineUltimoComando(enviar);
            return this.EnviaMensagemPeriferico(Metodos.ConvertStringToByteList(dado), false, 1024);
        }

        /// <summary>
        /// Waits on foundModeMAC with 3 tries of 2000 ms each.
        /// </summary>
        private bool ConfiguraModoRede()
        {
            return EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.NETWORK_TYPE, "MODE=MAC", out foundModeMAC, 3, 2000);
        }



        /// <summary>
        /// The password is sent in a KEY= command, with 3 tries of 2000 ms each.
        /// </summary>
        private bool ConfiguraSenha(string senha)
        {
            return EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.SENHA, "KEY=" + senha, out foundKEY, 3, 2000);
        }

        /// <summary>
        /// Closes a socket with 3 tries of 2000 ms each, which is longer than the 2 tries of 500 ms
        /// in FechaSocket.
        /// </summary>
        private bool FechaSocketTCP(int handle)
        {
            return EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.CLOSE_TCP_SOCKET, "handle=" + handle.ToString(), out foundCloseTcpSocket, 3, 2000);
        }


        /// <summary>
        /// Sends fixed text and waits on foundBand.
        /// </summary>
        private bool ConfiguraBand(int band)
        {
            return EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.BAND, "WR-9110-UART-IF? ", out foundBand, 3, 2000);
        }

        /// <summary>
        /// Clears the caller's flag, then for each try sends, polls every 10 ms until the flag is
        /// set or msTimeOut passes, and pauses 500 ms after a miss. With 3 tries of 2000 ms, a
        /// silent board costs about 7.5 s.
        /// </summary>
        private bool EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24 enviar, string dado, out bool achou, int maxTentativas, int msTimeOut)
        {
            Stopwatch timer = new Stopwatch();

            // Held until the reply or the last timeout, so a command from another thread waits
            // instead of replacing the pending one.
            lock (travaComando)
            {
                achou = false;
                for (int count = 1; count <= maxTentativas; count++)
                {
                    this.EnviaComando(enviar, dado);
                    timer.Restart();
                    while (timer.ElapsedMilliseconds <= msTimeOut && achou == false)
                    {
                        Thread.Sleep(10);
                    }
                    timer.Stop();

                    if (achou == true)
                    {
                        break;
                    }

                    Thread.Sleep(500);
                }
            }


            return achou;
        }

        private int NegociaBaudRate()
        {

            this.DefineBaudSincronizado(false);



            // Rates are tried from fastest to slowest, 3 times each. Each try reopens the port,
            // sends 0x1C and waits up to 2 s for 0x55, so a silent board costs about 30 s.
            int[] brlist = new int[] { 921600, 460800, 230400, 200000, 115200 };
            int achou = -1;

            foreach (var br in brlist)
            {

                for (int tentativa = 1; tentativa <= 3; tentativa++)
                {
                    this.Fecha();
                    this.BaudRate = br;
                    base.Abre();
                    this.EnviaMensagemSemProtocolo(new byte[] { 0x1C }, false, 1024);
                    if (AguardaSincronismo())
                    {
                        achou = br;

                        // A 0x55 byte is sent back before returning the matched rate. It returns
                        // -1 when no rate answered.
                        this.EnviaMensagemSemProtocolo(new byte[] { 0x55 }, false, 1024);

                        this.DefineBaudSincronizado(true);
                        return achou;
                    }
                }
            }


            return achou;
        }

        private bool AguardaSincronismo()
        {
            // The flag is cleared before waiting so an earlier 0x55 cannot end this wait.
            foundSincronismo = false;
            Stopwatch timer = new Stopwatch();
            timer.Start();

            while (timer.ElapsedMilliseconds <= 2000 && !foundSincronismo)
            {
                Thread.Sleep(10);
            }
            timer.Stop();

            return foundSincronismo;
        }

        private bool ConectaAP(string nomeAP)
        {
            // The SSID goes between braces, so "Casa" becomes "CONN={Casa},".
            string dado = "CONN={" + nomeAP + "},";

            return EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.JOIN, dado, out foundJoin, 3, 2000);

        }

        private bool ConfiguraModoAutenticacao(EnumAuthenticationMode mode)
        {
            // The enum's numeric value is sent, so mode 2 gives "DATA_MODE_SECURITY=2".
            string dado = "DATA_MODE_SECURITY=" + ((int)mode).ToString();

            return EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.AUTH_MODE, dado, out foundAuthModeData, 3, 2000);
        }

        private bool InicializaParametros(bool aguardaBootloader)
        {
            Stopwatch timer = new Stopwatch();
            // Cleared so the INIT case in the switch can set it again.
            foundFirst = false;

            if (aguardaBootloader)
            {
                timer.Start();
                // Waits up to 41 s for the bootloader text seen in TrataResultadoProtocolo. It
                // returns false if that text never comes.
                while (timer.ElapsedMilliseconds <= 41000 && foundBootloader == false)
                {
                    Thread.Sleep(50);
                }
                timer.Stop();
                if (foundBootloader == false)
                {
                    return false;
                }
            }
            if (this.ConfiguraBand(3))
            {
                // The INIT reply is awaited only when the band step was acknowledged. The result
                // is foundFirst.
                EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.INIT, "RESTORE_PARAMETERS", out foundFirst, 3, 2000);
            }

            return foundFirst;
            
        }

        private bool AguardaRede(string rede, int msTimeOut)
        {
            bool result = false;
            var listaRedes = new List<DadosAp>();
            Stopwatch timer = new Stopwatch();
            timer.Restart();

            // Keeps scanning until the SSID appears. A scan started just before msTimeOut still
            // runs its own 5 s, so 10000 ms can stretch to about 15 s.
            while (timer.ElapsedMilliseconds < msTimeOut)
            {
                if (this.CarregaListaAps(ref listaRedes))
                {
                    if (listaRedes.Exists(p => p.SSID == rede))
                    {
                        result = true;
                        break;
                    }
                    Thread.Sleep(50);
                }

            }
            timer.Stop();

            return result;
        }
        #region Join
        public bool Join(string SSID, Network.EnumTipoSegurancaWiFi tipoSegurancaWiFi, string senha, EnumAuthenticationMode tipoAuth)
        {

            // Steps run in order and each must succeed: network mode, password if one is given,
            // authentication mode only for WEP64, SSID seen in a scan within 10 s, then the join.
            // senha must not be null because Trim is called on it.
            bool retorno = false;

            //NetworkType
            if (this.ConfiguraModoRede())
            {

                //SetPassword
                if (senha.Trim() == string.Empty || ConfiguraSenha(senha) == true ) 
                {
                    if (tipoSegurancaWiFi != Network.EnumTipoSegurancaWiFi.WEP64 || ((tipoSegurancaWiFi == Network.EnumTipoSegurancaWiFi.WEP64) && this.ConfiguraModoAutenticacao(tipoAuth)))
                    {
                        if (this.AguardaRede(SSID, 10000))
                        {
                            if (this.ConectaAP(SSID))
                            {
                                retorno = true;
                            }
                        }
                    }
                }
            }
            return retorno;
        }
        #endregion


        #region ScanNetwork
        public void ScanNetwork()
        {
            // Does not wait. The reply reaches TrataScan and the onScan event.
            this.EnviaComando(EnumCmdRS9110_N_11_24.SCAN, "FIND_NETWORKS");
        }
        #endregion


        #region SolicitaMAC
        /// <summary>
        /// Returns only whether an OK came back. The reply text reaches callers through
        /// onComandoTratato and onDadoRecebido.
        /// </summary>
        public bool SolicitaMAC()
        {
            return EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.MAC, "READ_MAC_ADDR", out foundMAC, 3, 2000);
            
        }
        #endregion


        #region EnviaReset
        /// <summary>
        /// Waits on foundReset with 3 tries of 2000 ms each.
        /// </summary>
        public bool EnviaReset()
        {
            return EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.RESET, "RESET", out foundReset, 3, 2000);
        }
        #endregion


        public string ConsultaFirmWare()
        {
            // If no FIRMWARE reply arrives, the text kept from an earlier reply is returned.
            EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.FIRMWARE, "ReadVer", out foundFirmWare, 3, 2000);
            return strFirmWare;
        }

        #region DisconnectAP
        public bool DisconnectAP()
        {
            // Cleared before sending, whatever the reply, so the administrator loop and
            // AbreSocketTCP treat the board as not joined.
            foundJoin = false;
            return EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.DISCONNECT, "LEAVE", out foundLeave, 3, 2000);
            
        }
        #endregion


        #region ConfiguraIP
        public bool ConfiguraIP(bool dhcpMode, string ip, string mascara, string gateway)
        {
            string dados = string.Empty;
            // DHCP sends a fixed string. In the manual branch dhcpMode is false, so 0 is placed
            // before the address, mask and gateway.
            if (dhcpMode)
            {
                dados = "IP_CONFIG={DHCP, ENABLE}";
            }
            else
            {
                dados = "IP_CONFIG={IP_MODE, 0, MANUAL}, {IP_ADDR," + Convert.ToInt16(dhcpMode).ToString() + "," + ip + "," + mascara + "," + gateway;
            }
            return EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.IP_CONFIG, dados, out foundIpModeDHCP, 3, 2000);
            
        }
        #endregion




        public bool CarregaListaAps(ref List<DadosAp> listaAps)
        {
            // Cleared before scanning so only this scan's reply ends the 5 s wait.
            foundScan = false;

            ScanNetwork();

            Stopwatch timer = new Stopwatch();
            timer.Start();

            while (timer.ElapsedMilliseconds <= 5000 && foundScan == false)
            {
                Thread.Sleep(10);
            }
            timer.Stop();

            // The caller's list variable is replaced, not filled. It becomes null when the scan
            // timed out or failed.
            if (foundScan == true)
            {
                listaAps = listaAPs;
            }
            else
            {
                listaAps = null;
            }

            return foundScan;
        }


        private int AbreConexaoCliente(string ip, int porta)
        {

            var dados = "CONN_TCP=" + ip + "," + porta.ToString() + "," + tcpIDAux++.ToString();
            tcpHandle = -1;
            // On OK the handle from the reply is listed as a client entry, which its constructor
            // marks connected. It returns -1 when no OK came.
            if (this.EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.OPEN_CLIENT_TCP, dados, out foundOpenClientTCP, 3, 2000))
            {
                var dadosTCP = new DadosClienteTCP(tcpHandle, EnumTipoconexao.cliente);
                dadosTCP.IP = ip;
                dadosTCP.porta = porta;
                dadosTCP.DataUltimaComunicacao = DateTime.Now;
                lock (clientesTCP)
                {
                    clientesTCP.Add(dadosTCP);
                }
            }

            return tcpHandle;
        }


        public int ConectaCliente(string ipDestino, int portaDestino)
        {
            // Returns the new handle, or -1.
            return this.AbreConexaoCliente(ipDestino, portaDestino);
        }
        
        /// <summary>
        /// The close is queued while the server runs and sent at once otherwise. The entry is
        /// removed at once, so a later +INCOMING for that handle finds nothing.
        /// </summary>
        public void DesconectaCliente(int handle)
        {
            this.FechaSocket(handle, this.ServidorTCPIniciado);
            this.RemoveCliente(handle);
        }

        public bool EnviaDados(byte[] dados, int handle)
        {
            // Inputs over 1400 bytes throw before anything is sent.
            if (dados.Length > 1400)
            {
                throw new Exception("A thread por TCP/IP só admite o máximo de 1400 caracteres.");
            }

            int countAux = 0;

            // Each input byte yields at most two output bytes, and a DB DC pair yields three from
            // two, so double the length always fits.
            byte[] dados2 = new byte[dados.Length * 2];

            for (int count = 0; count < dados.Length; count++)
            {
                // A CR LF pair becomes DB DC, a DB DC pair becomes DB DD DC and a lone DB becomes
                // DB DD. All other bytes are copied. For example, 41 0D 0A DB 42 becomes 41 DB DC
                // DB DD 42.
                if (dados[count] == 0x0D && (count < dados.Length - 1) && dados[count + 1] == 0x0A)
                {
                    dados2[countAux] = 0xDB;
                    countAux++;
                    dados2[countAux] = 0xDC;
                    countAux++;

                    count++;
                }
                else if (dados[count] == 0xDB && (count < dados.Length - 1) && dados[count + 1] == 0xDC)
                {
                    dados2[countAux] = 0xDB;
                    countAux++;
                    dados2[countAux] = 0xDD;
                    countAux++;
                    dados2[countAux] = 0xDC;
                    countAux++;
                    count++;
                }
                else if (dados[count] == 0xDB)
                {
                    dados2[countAux] = 0xDB;
                    countAux++;
                    dados2[countAux] = 0xDD;
                    countAux++;
                }
                else
                {
                    dados2[countAux] = dados[count];
                    countAux++;
                }

            }

            Array.Resize<byte>(ref dados2, countAux);

            var strResultado = Metodos.ConvertByteListToString(dados2);

            var dadosFinal = "handle=" + handle.ToString() + ",data=" + strResultado;

            // The escaped bytes are sent as text after "handle=N,data=", with 3 tries of 2000 ms
            // each.
            return this.EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.SEND_DATA, dadosFinal, out foundSendData, 3, 2000);
        }

        #region InicializaPlaca
        public bool InicializaPlaca(bool negociaVelocidade)
        {
            bool result = false;
            
            // With negotiation it finds the rate, then waits for the bootloader and restores
            // parameters.
            if (negociaVelocidade)
            {
                int achouBR = this.NegociaBaudRate();
                if (achouBR != -1)
                {
                    result = this.InicializaParametros(true);

                    if (onDadoRecebido != null)
                    {
                        onDadoRecebido(this, new EventoPadrao("Baudrate em " + achouBR.ToString() ));
                    }

                }
            }
            else
            {
                #region Placa inicializada - Reinicializa
                // Otherwise an answered scan is taken as proof that the board already runs.
                // Failing that, it resets and restores without waiting for the bootloader, and
                // falls back to the bootloader wait.
                if (Estado != EnumEstadoPeriferico.Conectado)
                {
                    this.Abre();
                }


                var res = new List<DadosAp>();
                result = this.CarregaListaAps(ref res);

                if (!result)
                {
                    if (this.EnviaReset())
                    {
                        result = this.InicializaParametros(false);
                        if (!result)
                        {
                            result = this.InicializaParametros(true);
                        }
                    }
                    else
                    {
                        result = this.InicializaParametros(true);
                    }
                }

                #endregion


            }

            if (!result)
            {
                // The port is closed whenever initialization fails.
                this.Fecha();
            }

            if (result == true)
            {
                // Both flags are set so later bootloader text no longer counts in
                // TrataResultadoProtocolo.
                foundFirst = true;
                foundBootloader = true;
            }

            this.DefinePlacaInicializada(result);
            return result;
        }
        #endregion


        public override bool Fecha()
        {
            return base.Fecha();
        }


        /// <summary>
        /// Order matters. It leaves the network while still initialized, then marks the board not
        /// initialized so the administrator loop ends. It then sends socket closes, closes the
        /// port and drops the singleton so that Instancia builds a fresh object.
        /// </summary>
        public bool EncerraPlaca()
        {
            if (foundJoin)
            {
                this.DisconnectAP();
            }

            this.DefinePlacaInicializada(false);

            this.FinalizaServidorTCP();
            // Closes client-type entries directly, each with up to two 500 ms tries. The entries
            // stay in the list.
            this.FechaConexoes(EnumTipoconexao.cliente);
            bool fechou = base.Fecha();

            RS9110_N_11_24.instancia = null;




            return fechou;
        }


        public bool Conecta(string SSID, Network.EnumTipoSegurancaWiFi tipoSegurancaWiFi, string senha, EnumAuthenticationMode tipoAuth, bool dhcpMode, string ip,
                            string mascara, string gateway)
        {


            bool result = true;
            //Encerra um servidor se houver
            this.FinalizaServidorTCP();

            // The port is opened and the board initialized only when that has not happened yet.
            if (!this.PlacaInicializada)
            {
                if  (Estado != EnumEstadoPeriferico.Conectado)
                {
                    result = this.Abre();
                }


                if (result)
                {
                    result = this.InicializaPlaca(false);
                }
            }

            // The current network is left before joining the new one.
            if (result && foundJoin)
            {
                this.DisconnectAP();
            }

            result = result && this.Join(SSID, tipoSegurancaWiFi, senha, tipoAuth);
            if (result)
            {
                result = false;
                // IP configuration runs only after a successful join. Its result becomes the
                // return value.
                if (this.ConfiguraIP(dhcpMode, ip, mascara, gateway) == true)
                {
                    result = true;
                }

            }


            return result;
        }
        #region AbreSocketTCP
        public int AbreSocketTCP(int porta)
        {

            // A join and an IP configuration must both have been acknowledged first, or this
            // throws.
            if ((!foundJoin) || (!foundIpModeDHCP))
            {
                throw new Exception("Não foi possível iniciar o TCP. A placa não foi configurada corretamente.");
            }


            // Binds a TCP listener on the port through a fixed handle=255 field. It returns the
            // handle from the reply, or -1.
            string dados = "handle=255,bind,tcp," + porta.ToString();
            if (this.EnviaComandoAguardaResposta(EnumCmdRS9110_N_11_24.OPEN_TCP_SOCKET, dados, out foundOpenTcpSocket, 3, 2000))
            {
                return tcpHandle;
            }

            return -1;


        }

        #endregion




        public bool InicializaServidor(int porta, bool permiteApenasUmaConexaoSimultanea)
        {
            // Throws while a server port is still set. FinalizaServidorTCP clears it.
            if (tcpPortaServidor != -1)
            {
                throw new Exception("Servidor já iniciado.");
            }

            this.DefinePermiteApenasUmaConexaoSimultanea(permiteApenasUmaConexaoSimultanea);

            // The port is set before the thread starts so that ServidorTCPIniciado already holds
            // inside its loop.
            tcpPortaServidor = porta;

            if (this.threadAdministrador == null)
            {
                this.threadAdministrador = new Thread(this.AdministraConexoes);
                this.threadAdministrador.IsBackground = true;
                this.threadAdministrador.Name = "Administrador WiFi";
                this.threadAdministrador.Start();
            }


            lock (clientesTCP)
            {
                // Entries not marked connected are dropped before the new listener is added.
                this.clientesTCP.RemoveAll(cliente => cliente.Conectada == false);
            }
            return this.AbreSocketServidor() != -1;
        }



        private int AbreSocketServidor()
        {
            int result = -1;
            // A listener opens only while the board is initialized and a port is set. Its server
            // entry starts not connected until a status reply marks it.
            if (this.ServidorTCPIniciado)
            {
                result = this.AbreSocketTCP(this.tcpPortaServidor);
                if (result != -1)
                {
                    lock (clientesTCP)
                    {
                        clientesTCP.Add(new DadosClienteTCP(result, EnumTipoconexao.servidor));
                    }
                }
            }

            return result;

        }


        #region FinalizaServidorTCP
        /// <summary>
        /// Sends close commands, waits 200 ms, then clears the port, which ends the administrator
        /// loop. Only entries not connected are purged; connected ones stay listed.
        /// </summary>
        public void FinalizaServidorTCP()
        {
            this.FechaConexoes(EnumTipoconexao.servidor);
            Thread.Sleep(200);
            tcpPortaServidor = -1;

            lock (clientesTCP)
            {
                clientesTCP.RemoveAll(cliente => cliente.Conectada == false);
            }

        }
        #endregion


        public List<DadosClienteTCP> ConsultaClientes(bool atualiza)
        {
            // When refreshing, every handle is queried and the server check may reopen the
            // listener, both on the caller's thread.
            if (atualiza)
            {
                this.ConsultaStatusConexoes();
                this.VerificaConexoesServidor();
            }
            // Returns the internal list object itself, the one other threads lock and change.
            return clientesTCP;
        }

        /// <summary>
        /// Holds one queued command for the administrator thread. Dado is the argument text sent
        /// after the command.
        /// </summary>
        private sealed class ComandoTCP
        {
            private EnumCmdRS9110_N_11_24 comando;
            private string dado;

            public EnumCmdRS9110_N_11_24 Comando
            {
                get
                {
                    return comando;
                }
                set
                {
                    comando = value;
                }
            }

            public string Dado
            {
                get
                {
                    return dado;
                }
                set
                {
                    dado = value;
                }
            }
        }

        /// <summary>
        /// Holds one scan record: the SSID with NULs removed, the mapped security type and the raw
        /// signal byte.
        /// </summary>
        public class DadosAp
        {
            public string SSID;
            public Alnolor.Componentes.Network.EnumTipoSegurancaWiFi Seguranca;
            public int Sinal;

            public DadosAp()
            {
            }

            public override string ToString()
            {
                // Formats as "SSID - security - signal".
                return this.SSID + " - " + this.Seguranca.ToString() + " - " + this.Sinal.ToString();
            }
        }

        public class DadosClienteTCP
        {
            EnumTipoconexao tipoConexao;
            string ip;
            int handle;
            int porta_;
            DateTime dataUltimaComunicacao;
            bool conectada;

            /// <summary>
            /// A client entry starts connected. A server entry starts not connected until
            /// TrataStatusConexao updates it.
            /// </summary>
            public DadosClienteTCP(int handle, EnumTipoconexao tipoConexao)
            {
                this.TipoConexao = tipoConexao;
                this.Handle = handle;
                this.Conectada = tipoConexao == EnumTipoconexao.cliente;
            }



            public EnumTipoconexao TipoConexao
            {
                get
                {
                    return tipoConexao;
                }
                set
                {
                    tipoConexao = value;
                }
            }

            public string IP
            {
                get
                {
                    return ip;
                }
                set
                {
                    ip = value;
                }
            }

            public int Handle
            {
                get
                {
                    return handle;
                }
                set
                {
                    handle = value;
                }
            }



            /// <summary>
            /// Filled from status replies and from AbreConexaoCliente.
            /// </summary>
            public int porta
            {
                get
                {
                    return porta_;
                }
                set
                {
                    porta_ = value;
                }
            }

            public DateTime DataUltimaComunicacao
            {
                get
                {
                    return dataUltimaComunicacao;
                }
                set
                {
                    dataUltimaComunicacao = value;
                }
            }

            public bool Conectada
            {
                get
                {
                    return conectada;
                }
                set
                {
                    conectada = value;
                }
            }


        }


        /// <summary>
        /// Client means an outgoing connection this class opened. Server means the listener or a
        /// connection accepted on it.
        /// </summary>
        public enum EnumTipoconexao
        {
            cliente = 0,
            servidor = 1,
        }
    }
}
