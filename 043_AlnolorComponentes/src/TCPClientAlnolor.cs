using System;
using System.Net.Sockets;
using System.Net;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;


namespace Alnolor.Componentes
{
    /// <summary>
    /// Classe cliente TCP utilizada para receber e disparar eventos de chegada de mensagem
    /// para associar ao evento, utilize a syntax  
    /// tCPClient.OnChegadaDadosTCP += new DadosProtocoloEventHandler(trataChegadaMensageString);
    /// 
    /// Faz a leitura da rede utilizando uma thread separada.
    /// </summary>
    public class TCPClientAlnolor : System.ComponentModel.Component, IDisposable
    {

        /// <summary>
        /// Variável que determina se o objeto já foi descartado.
        /// </summary>
        private bool initialized = false;

        /// <summary>
        /// Thread que receberá os dados
        /// </summary>
        private Thread recepcaoThread;

        /// <summary>
        /// Armazena o handle da thread do servidor cuja thread esteja atendendo
        /// </summary>
        private int fHandleClientServer;
        /// <summary>
        /// Armazena um flag que informa que a recepção está ativa
        /// </summary>
        private bool fRecepcaoAtiva;
        /// <summary>
        /// Armazena a referencia para o client utilizado para a recepção
        /// </summary>
        private TcpClient fClienteTCP;
        /// <summary>
        /// The connection settings below are read by Abre. They must be set before Abre is called.
        /// </summary>
        private bool fUsePing;
        private string fIP;
        private int fPorta;
        private string fIPOrigem;
        private DadosProtocoloEventHandler DadosChegadaTCPHandler;
        /// <summary>
        /// Upper limit on the chunk size used when a send is split. getMaximoBuffer clamps
        /// requested sizes to MAX_BUFFER_PACOTE_QUEBRADO.
        /// </summary>
        public const int DEFAULT_MAX_BUFFER_PACOTE_QUEBRADO = 1024;
        /// <summary>
        /// This is static, so changing it affects every instance in the process.
        /// </summary>
        public static int MAX_BUFFER_PACOTE_QUEBRADO = DEFAULT_MAX_BUFFER_PACOTE_QUEBRADO;
        /// <summary>
        /// Pause between split chunks. It applies only when StaticSettings.LINUX_OS is set and the
        /// value is greater than zero.
        /// </summary>
        public static int TEMPO_ENTRE_PACOTE_QUEBRADO_EM_MS = 50;
        /// <summary>
        /// Applied as SendBufferSize only by the asynchronous Abre, and only when it creates a new
        /// TcpClient.
        /// </summary>
        public static int MAX_SEND_BUFFER_SIZE = 8192;
        private Exception fExcecaoClient;
        private string FErroClient;
        /// <summary>
        /// 1 runs Shutdown and Disconnect before Close. 2 closes the stream before Close. Any other
        /// value just calls Close.
        /// </summary>
        private int _MetodoDeEncerramentoClientTCP = 1;
        private EventHandler ErroClientHandler;

        ///<summary>
        /// Identificador único do cliente
        ///</summary>
        public int HandleClientServer
        {
            get { return fHandleClientServer; }
        }

        private void SetHandleClientServer(int value)
        {
            fHandleClientServer = value;
        }

        /// <summary>
        /// Informa se a recepção de dados está ativa
        /// </summary>
        public bool RecepcaoAtiva
        {
            get { return fRecepcaoAtiva; }
            set
            {
                fRecepcaoAtiva = value;

            }
        }

        /// <summary>
        /// Cliente TCP utilizado para comunicação
        /// </summary>
        public TcpClient ClienteTCP
        {
            get { return fClienteTCP; }
        }

        private void SetClienteTCP(TcpClient value)
        {
            fClienteTCP = value;
        }
        /// <summary>
        /// Executa o teste de Ping para verificar se a comunicação irá funcionar
        /// </summary>
        public bool UsePing
        {
            get { return fUsePing; }
            set { fUsePing = value; }
        }
        /// <summary>
        /// Endereço IP da Balança TCP
        /// </summary>
        public string IP
        {
            get { return fIP; }
            set { fIP = value; }
        }
        /// <summary>
        /// Porta TCP utilizada pela Balança TCP
        /// </summary>
        public int Porta
        {
            get { return fPorta; }
            set { fPorta = value; }
        }
        /// <summary>
        /// [Opcional] Configura o endereço IP de origem para escolher qual interface de rede será usada na comunicação
        /// </summary>
        public string IPOrigem
        {
            get { return fIPOrigem; }
            set { fIPOrigem = value; }
        }
        /// <summary>
        /// Evento utilizado para associar a função de chegada de Dados Enviados pela Balança
        /// utilize a syntax  
        /// tcpClientBalanca.OnChegadaDadosTCP += new DadosProtocoloEventHandler(trataChegadaMensageString);
        /// </summary>
        public event DadosProtocoloEventHandler OnChegadaDadosTCP
        {
            add
            {
                DadosChegadaTCPHandler = (DadosProtocoloEventHandler)System.Delegate.Combine(DadosChegadaTCPHandler, value);
            }
            remove
            {
                DadosChegadaTCPHandler = (DadosProtocoloEventHandler)System.Delegate.Remove(DadosChegadaTCPHandler, value);
            }
        }
        /// <summary>
        /// Exceção do tipo Exception Ocorrida caso possua algum problema na conexão
        /// </summary>
        public Exception ExcecaoClient
        {
            get { return fExcecaoClient; }
        }

        private void SetExcecaoClient(Exception value)
        {
            fExcecaoClient = value;
        }
        /// <summary>
        /// Mensagem de erro string resultante da falha no processo de conexão
        /// </summary>
        public string ErroClient
        {
            get { return FErroClient; }
            set { FErroClient = value; }
        }
        /// <summary>
        /// Método que será utilizado para encerrar o Client do TCP. <br />
        /// 1 = UTILIZA client.Client.Shutdown(SocketShutdown.Both); e client.Client.Disconnect(false); após<br />
        /// 2 = UTILIZA Client.GetStream().Close(); após <br />
        /// 3 = PADRÃO <br />
        /// </summary>
        public int MetodoDeEncerramentoClientTCP
        {
            get { return _MetodoDeEncerramentoClientTCP; }
            set { _MetodoDeEncerramentoClientTCP = value; }
        }
        private bool _ForcaAbortNoEncerramento = true;
        /// <summary>
        /// Forçar a conexão a Abortar sua Thread no Encerramento <br />
        /// Valor padrão: true
        /// </summary>
        public bool ForcaAbortNoEncerramento
        {
            get { return _ForcaAbortNoEncerramento; }
            set { _ForcaAbortNoEncerramento = value; }
        }
        private bool _ForcaJoinNoEncerramento = true;
        /// <summary>
        /// Forçar a conexão a Interromper sua Thread no Encerramento <br />
        /// Valor padrão: true
        /// </summary>
        public bool ForcaJoinNoEncerramento
        {
            get { return _ForcaJoinNoEncerramento; }
            set { _ForcaJoinNoEncerramento = value; }
        }
        /// <summary>
        /// Evento que é disparado quando o cliente encontra um problema na comunicação
        /// </summary>
        public event EventHandler OnErroClient
        {
            add
            {
                ErroClientHandler = (EventHandler)System.Delegate.Combine(ErroClientHandler, value);
            }
            remove
            {
                ErroClientHandler = (EventHandler)System.Delegate.Remove(ErroClientHandler, value);
            }
        }

        /// <summary>
        /// Escreve no console mensagem de Erro e dispara evento para quem estiver associado
        /// </summary>
        private void ErroNaComunicacaoClient(String Mensagem, Exception exc)
        {
            // ExcecaoClient and ErroClient are updated before handlers run, so a handler can read
            // them. This may run on the receive thread.
            Metodos.GeraMensagemConsole(Mensagem, exc);
            SetExcecaoClient(exc);
            this.ErroClient = "TCP: " + Mensagem;
            if (this.ErroClientHandler != null)
            {
                this.ErroClientHandler(this, new EventArgs());
            }
        }


        /// <summary>
        /// metodo que abre a conexão de forma sincrona
        /// </summary>
        public bool Abre(bool sincrono)
        {
            bool abriu = false;
            bool hostReachable = true;
            if (sincrono)
            {
                if (fUsePing)
                {
                    using (System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping())
                    {
                        // Ping timeout of 3 ms. If the host does not reply within that time, no
                        // connection is attempted and Abre returns false.
                        hostReachable = p.Send(IP, 3).Status == IPStatus.Success;
                    }
                }

                //testa o ping
                if (hostReachable)
                {
                    //testa
                    if (ClienteTCP == null)
                    {
                        // An empty or null IPOrigem lets the system pick the interface. Any other
                        // value must parse as an IP address, or IPAddress.Parse throws outside the
                        // try block.
                        if (IPOrigem == string.Empty || IPOrigem == null)
                        {
                            SetClienteTCP(new System.Net.Sockets.TcpClient());
                        }
                        else
                        {   // Para poder utilizar o localEndPoint necessitamos passar a interface de rede e a porta
                            // Port 0 lets the system choose a free local port on the chosen
                            // interface.
                            IPEndPoint ipLocalEndPoint = new IPEndPoint(System.Net.IPAddress.Parse(IPOrigem), 0);
                            SetClienteTCP(new System.Net.Sockets.TcpClient(ipLocalEndPoint));
                        }

                    }

                    try
                    {
                        // This connect blocks with no timeout of its own. Like the asynchronous
                        // Abre, it calls Fecha when it fails.
                        ClienteTCP.Connect(IP, Porta);

                        //testa
                        if (ClienteTCP.Connected)
                        {
                            //cria a thread
                            InicializaThreadClient(false);
                            abriu = true;
                        }
                    }
                    catch (Exception e)
                    {
                        ErroNaComunicacaoClient("Conexão Local TCP Falhou: Tente reiniciar ativar o balcão na tela Inicial." + e.Message, e);
                        Fecha();
                        abriu = false;
                    }
                }
            }
            else
            {
                abriu = Abre();
            }
            return abriu;
        }

        private void InicializaThreadClient(bool pServerClient)
        {
            // SocketOptionName.NoDelay is always set on Windows. On Linux it is set only when
            // LINUX_NO_DELAY is enabled.
            if (StaticSettings.LINUX_OS)
            {
                if (StaticSettings.LINUX_NO_DELAY)
                {
                    ClienteTCP.Client.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay, true);
                }
            }
            else
            {
                ClienteTCP.Client.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay, true);
            }
            // The guard means only one receive thread runs per instance. A second call leaves the
            // existing thread as it is.
            if (!RecepcaoAtiva)
            {
                RecepcaoAtiva = true;
                recepcaoThread = new Thread(new ThreadStart(TrataRecepcaoDados));
                // A background thread does not keep the process alive at exit.
                recepcaoThread.IsBackground = true;
                if (pServerClient)
                {
                    recepcaoThread.Name = string.Format("Trata Recepcao Dados TCP Server da Thread:{0}", ClienteTCP.Client.Handle);
                }
                else
                {
                    recepcaoThread.Name = string.Format("Trata Recepcao Dados TCP Client da Thread:{0}", ClienteTCP.Client.Handle);
                }
                Metodos.GeraMensagemConsole("Criando Thread: " + recepcaoThread.Name);
                recepcaoThread.Start();
            }
        }

        /// <summary>
        /// metodo que abre a conexão com a balança ou dispositivo de comunicação
        /// e cria a thread de recepção da mensagem dos dados
        /// </summary>
        /// <returns>Sucesso</returns>
        public bool Abre()
        {
            bool abriu = false;
            bool hostReachable = true;
            if (fUsePing)
            {
                using (System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping())
                {
                    hostReachable = p.Send(IP, 3).Status == IPStatus.Success;
                }
            }

            //testa o ping
            if (hostReachable)
            {
                //testa
                if (ClienteTCP == null)
                {
                    if (IPOrigem == string.Empty || IPOrigem == null)
                    {
                        SetClienteTCP(new System.Net.Sockets.TcpClient());
                    }
                    else
                    {   // Para poder utilizar o localEndPoint necessitamos passar a interface de rede e a porta
                        // Same local binding as in Abre(bool). A malformed IPOrigem throws here,
                        // before the try block.
                        IPEndPoint ipLocalEndPoint = new IPEndPoint(System.Net.IPAddress.Parse(IPOrigem), 0);
                        SetClienteTCP(new System.Net.Sockets.TcpClient(ipLocalEndPoint));
                    }
                    ClienteTCP.SendBufferSize = TCPClientAlnolor.MAX_SEND_BUFFER_SIZE;
                }

                try
                {
                    // BeginConnect with a 3 second wait puts a bound on how long an unreachable
                    // host can block. A blocking connect may wait 20 to 30 seconds.
                    IAsyncResult result = ClienteTCP.BeginConnect(IP, Porta, null, null);
                    WaitHandle waitHandle = result.AsyncWaitHandle;
                    try
                    {
                        var connectionSuccessful = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(3), false);
                        if (connectionSuccessful)
                            ClienteTCP.EndConnect(result); //throws Socket exception with improper host & port but takes a default 20 to 30 seconds irrespective of timeout
                        //that's the reason we are using BeginConnect
                    }
                    finally
                    {
                        // Closes only the wait handle. If the 3 seconds run out, the pending
                        // connect is not ended here, and Fecha then discards the client.
                        waitHandle.Close();
                    }
                    if (ClienteTCP.Connected)
                    {
                        //cria a thread
                        InicializaThreadClient(false);
                        abriu = true;
                    }
                    else
                    {

                        // Fecha sets ClienteTCP to null, so the next Abre builds a new TcpClient
                        // and does not reuse one that failed.
                        Fecha();
                        abriu = false;
                    }
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ErroNaComunicacaoClient("Conexão Local TCP Falhou: Tente reiniciar ativar o balcão na tela Inicial." + e.Message, e);
                    Fecha();
                    abriu = false;
                }
            }
            else
                abriu = false;

            return abriu;
        }

        /// <summary>
        /// metodo que inicializa o objeto com base no TCPClient criado pelo servidor
        /// </summary>
        public bool Inicializa(TcpClient client)
        {
            // Used for a connection that has already been accepted. The handle is stored as
            // HandleClientServer before the receive thread starts.
            bool inicializou = false;
            try
            {
                SetClienteTCP(client);
                SetHandleClientServer((int)ClienteTCP.Client.Handle);
                InicializaThreadClient(true);
                inicializou = ClienteTCP.Connected;
            }
            catch (System.Net.Sockets.SocketException e)
            {
                ErroNaComunicacaoClient("Conexão Local TCP Falhou: Tente reiniciar ativar o balcão na tela Inicial." + e.Message, e);
                Fecha();
                inicializou = false;
            }
            return inicializou;
        }

        /// <summary>
        /// metodo que fecha a conexão com a balança ou dispositivo de comunicação
        /// e desliga a thread de recepção da mensagem dos dados
        /// </summary>
        public virtual bool Fecha()
        {
            bool fechou = true;
            try
            {
                try
                {
                    // The receive loop is stopped first so it does not touch ClienteTCP while the
                    // socket is being closed.
                    EncerraRecepcaoDados();
                }
                catch (Exception EX)
                {
                    ErroNaComunicacaoClient("Conexão Local TCP Falhou: Encerrando Thread de Dados. " + EX.Message, EX);
                }
                if ((ClienteTCP != null) && (ClienteTCP.Client != null))
                {
                    if (ClienteTCP.Connected)
                    {
                        try
                        {
                            if (this.MetodoDeEncerramentoClientTCP == 1)
                            {
                                ClienteTCP.Client.Shutdown(SocketShutdown.Both);
                                ClienteTCP.Client.Disconnect(false);
                            }
                            if (this.MetodoDeEncerramentoClientTCP == 2)
                            {
                                ClienteTCP.GetStream().Close();
                            }
                            ClienteTCP.Close();
                        }
                        catch
                        {
                            try
                            {
                                ClienteTCP.Close();
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            ClienteTCP.Close();
                        }
                        catch
                        {
                        }
                    }

                    // After Close, Client is normally null, and that counts as closed.
                    if (ClienteTCP.Client != null)
                        fechou = !(ClienteTCP.Connected);
                    else
                        fechou = true;

                    // The client is always dropped, so the next Abre creates a new TcpClient.
                    SetClienteTCP(null);

                }
                else
                    fechou = true;

            }
            catch (Exception ex)
            {
                ErroNaComunicacaoClient("Conexão Local TCP Falhou: Fechando Client TCP. " + ex.Message, ex);
                fechou = true;
                SetClienteTCP(null);
            }

            return fechou;
        }

        /// <summary>
        /// metodo que desliga a thread de recepção da mensagem dos dados
        /// </summary>
        private void EncerraRecepcaoDados()
        {
            if (RecepcaoAtiva)
            {
                // Clearing the flag is enough to end the receive loop at its next check, within
                // one sleep of at most 100 ms.
                RecepcaoAtiva = false;
                //fecha a thread somente se tiver forçado, do contrário vai deixar para o Socket Exception encerrar
                if (recepcaoThread != null && this.ForcaJoinNoEncerramento && !recepcaoThread.Join(50))
                {
                    if (ForcaAbortNoEncerramento)
                    {
                        if (StaticSettings.USE_THREAD_ABORT)
                            recepcaoThread.Abort();
                    }
                }
                // The reference is dropped even if the thread is still running. That thread exits
                // when it next reads RecepcaoAtiva.
                recepcaoThread = null;
            }
        }

        /// <summary>
        /// Metodo que Envia Array de Bytes para o Socket
        /// </summary>
        /// <param name="Dado">Dados que será enviado</param>
        /// <param name="Qtd">Quantidade de bytes</param>
        /// <returns>Booleano se a mensagem foi enviada ou não</returns>
        public virtual bool Envia(byte[] Dado, int Qtd, bool quebraPacote = false, int maxBuffer = DEFAULT_MAX_BUFFER_PACOTE_QUEBRADO)
        {
            bool enviado = false;
            try
            {
                if (ClienteTCP != null)
                {
                    if (ClienteTCP.Client != null)
                    {
                        if (ClienteTCP.Connected)
                        {
                            // Both TcpClient.Connected and Socket.Connected must be true.
                            // Otherwise the call returns false without sending anything.
                            if (ClienteTCP.Client.Connected)
                            {
                                FazEnvioPacote(Dado, Qtd, quebraPacote, maxBuffer);

                                enviado = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string enderecoRemoto = string.Empty;
                try
                {
                    // ClienteTCP or Client may already be null here. Such an exception is caught
                    // so that the send error is still reported.
                    enderecoRemoto = "Destino: " + ClienteTCP.Client.RemoteEndPoint?.ToString();
                }
                catch (Exception excRemote)
                {
                    enderecoRemoto = "não foi possivel ler destino " + excRemote.Message;
                }
                ErroNaComunicacaoClient(String.Format("Erro enviando TCP: [{0}], {1}" ,
                    ex.Message,
                    enderecoRemoto
                    ), ex);
                enviado = false;
            }

            return enviado;

        }

        protected void FazEnvioPacote(byte[] Dado, int Qtd, bool quebraPacote, int maxBuffer)
        {
            // Sends Qtd bytes in chunks of at most min(maxBuffer, MAX_BUFFER_PACOTE_QUEBRADO). For
            // example, 2500 bytes with a limit of 1024 go out as 1024, 1024 and 452.
            if (quebraPacote)
            {
                int qtdEnviada = 0;
                do
                {
                    int qtdQuebrada = Qtd - qtdEnviada;
                    int maximoBuffer = getMaximoBuffer(maxBuffer);
                    if (qtdQuebrada > maximoBuffer)
                    {
                        qtdQuebrada = maximoBuffer;
                    }

                    // Socket.Send may send fewer bytes than requested, but the return value is
                    // ignored and qtdEnviada advances by the full chunk.
                    ClienteTCP.Client.Send(Dado, qtdEnviada, qtdQuebrada, SocketFlags.None);
                    ClienteTCP.GetStream().Flush();
                    qtdEnviada += qtdQuebrada;
                    if (StaticSettings.LINUX_OS && TEMPO_ENTRE_PACOTE_QUEBRADO_EM_MS > 0)
                    {
                        Metodos.GeraMensagemConsole(String.Format("Pause Entre Pacotes {0} para a quantidade enviada de {1} . Essa configuração apenas está aplicada em LINUX_OS ", TEMPO_ENTRE_PACOTE_QUEBRADO_EM_MS, qtdEnviada));
                        System.Threading.Thread.Sleep(TEMPO_ENTRE_PACOTE_QUEBRADO_EM_MS);
                    }
                } while (qtdEnviada != Qtd);
            }
            else
            {
                ClienteTCP.Client.Send(Dado, Qtd, SocketFlags.None);
                ClienteTCP.GetStream().Flush();
            }
        }

        /// <summary>
        /// Gives the smaller of the requested size and the static limit. A zero or negative request
        /// is returned unchanged.
        /// </summary>
        int getMaximoBuffer(int maxBuffer)
        {
            if (maxBuffer <= MAX_BUFFER_PACOTE_QUEBRADO)
                return maxBuffer;
            else
                return MAX_BUFFER_PACOTE_QUEBRADO;
        }
        /// <summary>
        /// Metodo que Envia Array de Caracteres para o Socket
        /// </summary>
        /// <param name="Dado">Dados que será enviado</param>
        /// <param name="Qtd">Quantidade de caracteres</param>
        /// <returns>Booleano se a mensagem foi enviada ou não</returns>
        public virtual bool Envia(char[] Dado, int Qtd)
        {
            // Each char is truncated to its low byte, so characters above 255 lose their high
            // bits. Dado must hold at least Qtd characters.
            byte[] bytesArray = new byte[Qtd];
            for (int i = 0; i < Qtd; i++)
            {
                bytesArray[i] = (byte)Dado[i];
            }
            return Envia(bytesArray, Qtd, false, DEFAULT_MAX_BUFFER_PACOTE_QUEBRADO);
        }

        /// <summary>
        /// Metodo que chama a função que trata a recepção dos dados da balança.
        /// Ele possui um While para poder ficar recebendo os dados da balança
        /// </summary>
        private void TrataRecepcaoDados()
        {
            try
            {
                while (RecepcaoAtiva && ClienteTCP != null && recepcaoThread == Thread.CurrentThread)
                {
                    bool recebeu = false;
                    // Reads only what Available reports, so Receive does not block. The loop keeps
                    // draining until the buffer is empty.
                    while (RecepcaoAtiva &&
                        recepcaoThread == Thread.CurrentThread &&
                        ClienteTCP != null &&
                        ClienteTCP.Connected &&
                        ClienteTCP.Available > 0)
                    {
                        try
                        {
                            recebeu = true;
                            int qtd = ClienteTCP.Available;
                            DadosProtocoloEventArgs eventoDadosEventArgs = new DadosProtocoloEventArgs();
                            eventoDadosEventArgs.Dado = new byte[qtd];
                            // QtdBytes holds the number of bytes actually received, which can be
                            // less than Dado.Length.
                            eventoDadosEventArgs.QtdBytes = ClienteTCP.Client.Receive(eventoDadosEventArgs.Dado, 0, qtd, SocketFlags.None);
                            eventoDadosEventArgs.EnderecoRemetente = (((IPEndPoint)ClienteTCP.Client.RemoteEndPoint).Address.ToString());
                            eventoDadosEventArgs.HandleRemetente = (int)ClienteTCP.Client.Handle;
                            // Handlers run on the receive thread, and any exception they throw is
                            // reported here and the loop continues.
                            if (DadosChegadaTCPHandler != null)
                                DadosChegadaTCPHandler(this, eventoDadosEventArgs);
                        }
                        catch (Exception ex)
                        {
                            ErroNaComunicacaoClient("Conexão Local TCP Falhou: Fechando Client TCP Trata Recepção." + ex.ToString(), ex);
                        }
                    }
                    if (RecepcaoAtiva && ClienteTCP != null)
                    {
                        // Polling interval: 1 ms right after receiving data, 10 ms when forced
                        // shutdown is set, otherwise 100 ms. This bounds how quickly Fecha is
                        // noticed.
                        if (recebeu)
                        {
                            Thread.Sleep(1);
                        }
                        else
                        {
                            if (ForcaJoinNoEncerramento && ForcaAbortNoEncerramento)
                            {
                                Thread.Sleep(10);
                            }
                            else
                            {
                                //Faz a espera para poder ler novamente a informação do buffer de entrada
                                Thread.Sleep(100);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErroNaComunicacaoClient("Erro no While da Thread de recepção: Fechando Client TCP Encerrado Thread de Retorno." + ex.ToString(), ex);
                RecepcaoAtiva = false;
            }
        }


        /// <summary>
        /// Método que efetua o DISPOSE da classe e encerra a conexão
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// initialized works as a disposed flag, so a second Dispose does nothing. Fecha is called
        /// only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.initialized)
            {
                if (disposing)
                {
                    Fecha();
                    SetClienteTCP(null);
                }
                this.initialized = true;
                base.Dispose(disposing);
            }
            return;
        }
        /// <summary>
        /// testa se o TCP client associado possui uma conexão ativa
        /// esta é uma prática controversa, pois já se verificou problemas onde o Client estava desconectado
        /// mas este método estava retornando true
        /// </summary>
        public bool TestaClienteConectado(List<TcpConnectionInformation> lista = null)
        {
            try
            {
                if (ClienteTCP != null && ClienteTCP.Client != null && ClienteTCP.Client.Connected)
                {
                    if (lista == null)
                    {
                        lista = new List<TcpConnectionInformation>();
                        lista.AddRange(IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections());
                    }
                    if (ClienteTCP != null && ClienteTCP.Client != null && ClienteTCP.Client.Connected)
                    {
                        // Finds the system TCP table entry whose local and remote endpoints match
                        // this socket. Only the first match decides the result.
                        var lArrr = lista.FindAll((t) => CompareEndPoints(t));
                        if (lArrr != null && lArrr.Count > 0)
                        {
                            bool isConnected = lArrr[0].State == TcpState.Established;
                            return isConnected;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErroNaComunicacaoClient("TCPClientAlnolor TestaClienteConectado - Deu Erro: " + e.ToString(), e);
            }
            return false;
        }

        /// <summary>
        /// Reading the endpoints throws once the socket is closed. That exception is caught in
        /// TestaClienteConectado, which then returns false.
        /// </summary>
        bool CompareEndPoints(TcpConnectionInformation x)
        {
            return x.LocalEndPoint.Equals(ClienteTCP.Client.LocalEndPoint) &&
                   x.RemoteEndPoint.Equals(ClienteTCP.Client.RemoteEndPoint);
        }
    }

}
