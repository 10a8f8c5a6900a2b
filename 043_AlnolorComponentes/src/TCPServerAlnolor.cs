using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Eventos;
using Timer = System.Timers.Timer;

namespace Alnolor.Componentes
{
    public class TCPServerAlnolor : Component, IDisposable
    {
        /// <summary>
        ///     Timer para envio do KeepAlive.
        /// </summary>
        Timer _tKeepAlive = new Timer();

        private bool AplicacaoSemForm;
        private string ConteudoKeepAlive = ((byte) 5).ToString();

        private bool disposed;
        public bool EstabelecimentoDeClientsSincrono = true;

        private Thread threadServidorMain;
        private Thread threadVerificaConexoesFechadas;
        private TcpListener TCPServer;
        private ConcurrentDictionary<int, TempClass> TCPClients = new ConcurrentDictionary<int, TempClass>();
        private Stopwatch tempoTimeOutEncerramentoConexoesClients = new Stopwatch();

        private bool Transmitindo;
        private int enviosEmAndamento;
        private int aceitePendente;

        private bool utilizaTimeoutConexaoClienteHabilitado = true;

        private bool utilizaVerificaConexoesFechadasHabilitado = true;

        /// <summary>
        ///     Variável de controle, identifica se o Server está ativo aguardando conexões.
        /// </summary>
        private bool Waitforsocket;

        private int _tempoEntreVerificacoesTimeOut = 200;
        private bool _verificaConexoesFechadasEmIntervalos = true;
        private bool aguardaClientesEncerrarem = true;
        private int destino;
        private int portaServidor;

        private string erroServer;
        private bool ForcaAbort = true;
        private bool forcaJoinNoEncerramento = true;
        private EnumOpcoesMetodoParaNotificarMsgRecebida metodoParaNotificarMsgRecebida = EnumOpcoesMetodoParaNotificarMsgRecebida.Antigo;
        private int metodoTerminoTCP = 1;
        private object objetoLockVerificaConexoesFechadas = new object();
        private Stopwatch tempoTimeOutEncerramentoConexoesFechadas = new Stopwatch();
        private int tempoTimeOutParaDesconectar = 1000;
        private bool usarTimeOut = true;
        private bool utilizaDelayParaVerificarConexoesFechadas;
        private bool verificarConexoesFechadasEmBackGround;

        public bool AplicacaoSemFormularioWindows
        {
            set => AplicacaoSemForm = value;
            get => AplicacaoSemForm;
        }

        /// <summary>
        ///     Informa a string que será utilizada como valor do KeepAlive.
        /// </summary>
        public string ValorKeepAlive
        {
            set => ConteudoKeepAlive = value;
            get => ConteudoKeepAlive;
        }

        /// <summary>
        ///     Informa se a utilização do KeepAlive será ativado.
        /// </summary>
        public bool UtilizaKeepAlive
        {
            set => _tKeepAlive.Enabled = value;
            get => _tKeepAlive.Enabled;
        }

        /// <summary>
        ///     Tempo em MS que será utilizado para envio de KeepAlive.
        /// </summary>
        public double TempoKeepAlive
        {
            set => _tKeepAlive.Interval = value;
            get => _tKeepAlive.Interval;
        }

        /// <summary>
        ///     ID do servidor para uso no Login.
        /// </summary>
        public int ServerID
        {
            set => destino = value;
            get => destino;
        }

        /// <summary>
        ///     Informa se o servidor está Transmitindo.
        /// </summary>
        public bool ServerTransmitindo
        {
            set => Transmitindo = value;
            get => Transmitindo || Volatile.Read(ref enviosEmAndamento) > 0;
        }

        /// <summary>
        ///     Informa se irá usar timeout para desconectar os Clientes.
        /// </summary>
        public bool UtilizaTimeoutCliente
        {
            set => utilizaTimeoutConexaoClienteHabilitado = value;
            get => utilizaTimeoutConexaoClienteHabilitado;
        }

        /// <summary>
        ///     Informa se será verificada a ocorrência de conexões perdidas.
        /// </summary>
        public bool UtilizaVerificaoConexoesFechadas
        {
            set => utilizaVerificaConexoesFechadasHabilitado = value;
            get => utilizaVerificaConexoesFechadasHabilitado;
        }

        /// <summary>
        ///     Informa se será utilizada a flag do Server para permitir envio.
        /// </summary>
        public bool RespeitaFlagServerTransmitindo
        {
            set => usarTimeOut = value;
            get => usarTimeOut;
        }

        /// <summary>
        ///     Informa se será utilizado timeout para verificar conexões fechadas.
        /// </summary>
        public bool UtilizaDelayParaVerificarConexoesFechadas
        {
            set => utilizaDelayParaVerificarConexoesFechadas = value;
            get => utilizaDelayParaVerificarConexoesFechadas;
        }


        /// <summary>
        ///     Informa se será permitido conexão com IPs repetidos.
        /// </summary>
        public bool PermiteAdicionarIpRepetido { set; get; } = true;


        /// <summary>
        ///     Tempo (em MS) para utilizado para determinar Timeout dos Clientes conectados.
        /// </summary>
        public int TimeoutCliente
        {
            set => TimeOutParaDesconectarCliente = value;
            get => TimeOutParaDesconectarCliente;
        }

        /// <summary>
        ///     Porta de comunicação para Servidor TCP.
        /// </summary>
        public int Porta
        {
            set => portaServidor = value;
            get => portaServidor;
        }

        /// <summary>
        ///     Tempo Em MS que será utiliziado para verificar conexões fechadas.
        /// </summary>
        public int TimeOutEmMsParaVerificarConexoesFechadas
        {
            set => _tempoEntreVerificacoesTimeOut = value;
            get => _tempoEntreVerificacoesTimeOut;
        }

        /// <summary>
        ///     Informa se irá respeitar o intervalo de tempo para verificar conexões fechadas.
        /// </summary>
        public bool VerificaConexoesFechadasEmIntervalos
        {
            set => _verificaConexoesFechadasEmIntervalos = value;
            get => _verificaConexoesFechadasEmIntervalos;
        }

        /// <summary>
        ///     Se True, ao finalizar a conexão o método Para() irá esperar os clients encerrarem corretamente.
        /// </summary>
        public bool AguardaClientesEncerrarem
        {
            set => aguardaClientesEncerrarem = value;
            get => aguardaClientesEncerrarem;
        }


        /// <summary>
        ///     Tempo Em Ms para determinar se Client desconectou.
        /// </summary>
        public int TimeOutParaDesconectarCliente
        {
            set => tempoTimeOutParaDesconectar = value;
            get => tempoTimeOutParaDesconectar;
        }

        /// <summary>
        ///     Informa se será utilizado o comando Ping para testar clients conectados.
        /// </summary>
        public bool UsePing { set; get; }

        /// <summary>
        ///     Informa qual será o método de término de conexão do TCPClient, seu nome, valor e descrição:
        ///     Val -> Nome -> Descrição
        ///     1 -> Normal -> CloseAndDispose -> Método normal utilizado para encerrar conexões.
        ///     2 -> TypeTcpMethod -> CloseWithCancel -> Método alternativo utilizado para encerrar conexões.
        ///     3 -> Meio Termo -> Realiza testes para desconectar cliente.
        /// </summary>
        public int MetodoDeEncerramentoClientTCP
        {
            set => metodoTerminoTCP = value;
            get => metodoTerminoTCP;
        }

        /// <summary>
        ///     Informa se será realizado a verificação de conexões fechadas em BackGround.
        /// </summary>
        public bool VerificarConexoesFechadasEmBackGround
        {
            set => verificarConexoesFechadasEmBackGround = value;
            get => verificarConexoesFechadasEmBackGround;
        }

        /// <summary>
        ///     Após enviar msg de desconexão para o client forçará o Abort na Thread que cuida da recepção dos dados do Cliente.
        /// </summary>
        public bool ForcaAbortNoEncerramentoDosClients
        {
            set => ForcaAbort = value;
            get => ForcaAbort;
        }

        /// <summary>
        ///     Após enviar msg de desconexão para o client forçará o Join na Thread que cuida da recepção dos dados do Cliente.
        /// </summary>
        public bool ForcaJoinNoEncerramentoDosClients
        {
            set => forcaJoinNoEncerramento = value;
            get => forcaJoinNoEncerramento;
        }

        public EnumOpcoesMetodoParaNotificarMsgRecebida MetodoParaNotificarMsgRecebida
        {
            set => metodoParaNotificarMsgRecebida = value;
            get => metodoParaNotificarMsgRecebida;
        }


        /// <summary>
        ///     Inicializa o servidor na porta descrita na propriedade "Porta"
        /// </summary>
        public void Inicializa()
        {
            // A timeout of zero would drop every client on the first check, because any elapsed
            // time exceeds 0 ms. 30000 ms is used in its place.
            if (TimeoutCliente == 0)
                TimeoutCliente = 30000;

            // Listens on all local interfaces. Start throws if the port is already in use, before
            // any thread is created.
            TCPServer = new TcpListener(IPAddress.Any, Porta);
            TCPServer.Start();
            Waitforsocket = true;
            aceitePendente = 0;

            if (VerificarConexoesFechadasEmBackGround)
            {
                // The background checker loops on Waitforsocket, so it must start after that flag
                // is set. Otherwise it would exit at once.
                threadVerificaConexoesFechadas = new Thread(VerificaConexoesFechadasInternal);
                threadVerificaConexoesFechadas.IsBackground = true;
                threadVerificaConexoesFechadas.Name = "VerificaConexoesFechadas()";
                threadVerificaConexoesFechadas.Start();
            }

            threadServidorMain = new Thread(MainServerTask);
            threadServidorMain.Name = "MainServerTask()";
            threadServidorMain.IsBackground = true;
            threadServidorMain.Start();
            // Removing before adding keeps a single subscription when Inicializa is called again
            // after Para. Para only unsubscribes and never stops the timer, so ticks after Para do
            // nothing.
            _tKeepAlive.Elapsed -= OntKeepAliveTimerElapsed;
            _tKeepAlive.Elapsed += OntKeepAliveTimerElapsed;
        }

        /// <summary>
        /// The timer is disabled while the handler runs, so a slow broadcast cannot overlap the
        /// next tick. The finally block re-enables it even if Envia throws, which means keep-alive
        /// stays on after any failure.
        /// </summary>
        private void OntKeepAliveTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            var utilizaKeepAlive = UtilizaKeepAlive;
            _tKeepAlive.Enabled = false;
            try
            {
                if (utilizaKeepAlive)
                {
                    // The payload is ASCII-encoded, but ValorKeepAlive.Length is passed as the
                    // count. Both agree only while the string is pure ASCII. The default is the
                    // text of the number 5, not a byte with value 5.
                    var TempData = System.Text.Encoding.ASCII.GetBytes(ValorKeepAlive);
                    Envia(TempData, ValorKeepAlive.Length, false);
                }
            }
            finally
            {
                _tKeepAlive.Enabled = true;
            }
        }

        /// <summary>
        ///     Inicializa o servidor na porta informada.
        /// </summary>
        /// <param name="porta"></param>
        public void Inicializa(int porta)
        {
            Porta = porta;
            Inicializa();
        }

        /// <summary>
        ///     Método utilizado para interromper o servidor.
        /// </summary>
        public void Para()
        {
            _tKeepAlive.Elapsed -= OntKeepAliveTimerElapsed;

            // With waiting: pending sends finish, then each client is closed and reported while
            // Waitforsocket is still true. EncerraClientTCPSincrono stops as soon as the flag is
            // false, so the flag must be cleared only after it. Without waiting: only reception is
            // switched off, and clients stay in TCPClients with no disconnect events.
            if (AguardaClientesEncerrarem)
            {
                AguardaTerminoEnvios();
                EncerraClientsSincrono();
                Waitforsocket = false;
                // The 100 ms sleep gives the main loop, which sleeps 1 ms per pass, time to see
                // Waitforsocket false and leave before the listener is stopped.
                Thread.Sleep(100);
            }
            else
            {
                DesabilitaRecepcaoClients();
                Waitforsocket = false;
                Thread.Sleep(100);
                AguardaTerminoEnvios();
            }

            // Each shutdown step is isolated, so a failure in one still lets the next run.
            try
            {
                FechaObjetoTCPServer();
            }
            catch
            {
            }

            try
            {
                FechaThread();
            }
            catch
            {
            }

            // This clears the 3 s throttle state of VerificaConexoesFechadas. The Stopwatch that
            // throttles the interval checks is left running.
            tempoTimeOutEncerramentoConexoesFechadas.Stop();
        }

        /// <summary>
        ///     Método para desabilitar rebimento de mensagens dos clients.
        /// </summary>
        private void DesabilitaRecepcaoClients()
        {
            try
            {
                foreach (var tempClass in TCPClients.Values)
                    tempClass.Client.RecepcaoAtiva = false;
            }
            catch (Exception exc)
            {
                OnErroServ(@"DesabilitaRecepcaoClients: " + exc.Message);
            }
        }

        /// <summary>
        ///     Método para fechar conexão TCPServer.
        /// </summary>
        private void FechaObjetoTCPServer()
        {
            try
            {
                TCPServer?.Stop();
            }
            catch (Exception exc)
            {
                OnErroServ(@"FechaObjetoTCPServer: " + exc.Message);
            }
        }

        /// <summary>
        ///     Método para fechar a thread do servidor.
        /// </summary>
        private void FechaThread()
        {
            try
            {
                // The main thread is aborted only when StaticSettings allows it. Otherwise it ends
                // by itself once Waitforsocket is false.
                if (threadServidorMain != null && StaticSettings.USE_THREAD_ABORT)
                    threadServidorMain.Abort();
            }
            catch (Exception exc)
            {
                OnErroServ(@"FechaThread: " + exc.Message);
            }
        }


        /// <summary>
        ///     Realiza o encerramento dos Clients de forma organizada.
        /// </summary>
        private void EncerraClientsSincrono()
        {
            try
            {
                EncerraClientTCPSincrono();
            }
            catch (Exception exc)
            {
                OnErroServ(@"EncerraClientTCPSinc: " + exc.Message);
            }
        }

        /// <summary>
        ///     Aguarda o término no envio de todas as mensagens para sair do método.
        /// </summary>
        private void EsperaTerminoTrans()
        {
            // Waits up to about 3 s for ServerTransmitindo to clear. After that it returns anyway
            // and shutdown goes on during a send.
            var timeCounter = new Stopwatch();
            timeCounter.Start();

            while (ServerTransmitindo && timeCounter.ElapsedMilliseconds <= 3000L)
            {
                Thread.Sleep(100);
                // DoEvents keeps the UI message loop running while Para blocks on a forms thread.
                // EsperaTerminoTrans2 is the variant without it, used when there is no form.
                Application.DoEvents();
            }

            timeCounter.Stop();
        }

        /// <summary>
        ///     Aguarda o término o término no envio de todas as mensagens para sair do método.
        /// </summary>
        private void EsperaTerminoTrans2()
        {
            var timeCounter = new Stopwatch();
            timeCounter.Start();

            while (ServerTransmitindo && timeCounter.ElapsedMilliseconds <= 3000L) Thread.Sleep(100);

            timeCounter.Stop();
        }

        /// <summary>
        ///     Aguarda termino de envio de todos os clients.
        /// </summary>
        private void AguardaTerminoEnvios()
        {
            // On Linux the no-form path is forced, and the property is overwritten for good.
            if (StaticSettings.LINUX_OS)
                AplicacaoSemFormularioWindows = true;

            if (AplicacaoSemFormularioWindows)
                EsperaTerminoTrans2();
            else
                EsperaTerminoTrans();
        }

        /// <summary>
        ///     Realiza a remoção de conexão de um client.
        /// </summary>
        /// <param name="TCPClient"></param>
        /// <param name="Handle"></param>
        /// <param name="MotivoDesconexao"></param>
        private void RemoveConexaoClient(string TCPClient, int Handle, string MotivoDesconexao)
        {
            // With no disconnect subscriber nothing more is done here. The socket was already
            // closed and removed by the caller.
            if (OnDesconexaoClient == null) return;
            DadosConexaoEventArgs eventosClientClass = default(DadosConexaoEventArgs);
            eventosClientClass.EnderecoRemetente = TCPClient;
            eventosClientClass.HandleRemetente = Handle;
            eventosClientClass.MotivoRemocaoCliente = MotivoDesconexao;
            OnDesconexaoClient(this, eventosClientClass);
        }

        /// <summary>
        ///     Realiza o fechamento de conexão de todos os clients.
        /// </summary>
        private void EncerraClientTCPSincrono()
        {
            // A snapshot of the keys lets entries be removed from TCPClients while iterating. Each
            // key is checked again because another thread may already have removed it.
            var tempTCPClients = new Dictionary<int, TempClass>(TCPClients);

            foreach (var key in tempTCPClients.Keys)
            {
                if (!Waitforsocket) return;
                if (!TCPClients.ContainsKey(key)) continue;
                // The current method name is passed as the disconnect reason, so handlers can tell
                // which path closed the client.
                FechaConexaoEnviaEventoDesconexao(TCPClients[key].Hadle, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        ///     Estabelece fim de conexão para client com IP especificado.
        /// </summary>
        /// <param name="IP"></param>
        public void EliminaConexaoClient(string IP)
        {
            // Closes every client with this IP, not just the first one. Matching is exact string
            // equality on the address text.
            var tempTCPClients = new Dictionary<int, TempClass>(TCPClients);

            foreach (var key in tempTCPClients.Keys)
            {
                if (!Waitforsocket) return;
                if (TCPClients.ContainsKey(key))
                    if (TCPClients[key].IP == IP)
                        FechaConexaoEnviaEventoDesconexao(TCPClients[key].Hadle, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        ///     Fecha conexão e envia evento de desconexão do client.
        /// </summary>
        /// <param name="Key"></param>
        private void FechaConexaoEnviaEventoDesconexao(int Key, string MotivoDesconexao)
        {
            TempClass tempClass = null;
            // TryRemove makes the close and the event happen once per handle, even when several
            // threads race to drop the same client.
            if (!TCPClients.TryRemove(Key, out tempClass)) return;

            tempClass.Client?.Fecha();
            RemoveConexaoClient(tempClass.IP, tempClass.Hadle, MotivoDesconexao);
        }


        /// <summary>
        ///     Realiza o fechamento de conexão de todos os clients caso esteja fechado recentemente, considerando o tempo
        ///     de 3000 milesegundos entre verificações.
        /// </summary>
        private void VerificaConexoesFechadas(bool forcaVerificacao)
        {
            var realizaVerificacao = true;
            // With the delay enabled, calls that are not forced run at most once every 3000 ms.
            // The first call always runs, because the Stopwatch is not yet running.
            if (UtilizaDelayParaVerificarConexoesFechadas && !forcaVerificacao &&
                tempoTimeOutEncerramentoConexoesFechadas.IsRunning
                && tempoTimeOutEncerramentoConexoesFechadas.ElapsedMilliseconds <= 3000L)
            {
                realizaVerificacao = false;
            }

            if (realizaVerificacao)
            {
                // Restart happens before the lock, so a caller that waits for the lock does not
                // trigger a second pass right after.
                tempoTimeOutEncerramentoConexoesFechadas.Restart();

                // Only one pass runs at a time. The main loop, the background thread and every
                // send path can all reach this point.
                lock (objetoLockVerificaConexoesFechadas)
                {
                    var tempTCPClients = new Dictionary<int, TempClass>(TCPClients);

                    foreach (var key in tempTCPClients.Keys)
                    {
                        if (!Waitforsocket) return;
                        // If RespeitaFlagServerTransmitindo is true, clients are skipped while a
                        // send is in progress, so a record is not closed during a send. Because
                        // the Envia methods set the flag, passes running at the same time as a
                        // send skip all clients.
                        if (RespeitaFlagServerTransmitindo && ServerTransmitindo) continue;

                        try
                        {
                            // A record is dropped only when the test fails and the client still
                            // holds its TcpClient. Only SocketException is reported here; other
                            // exceptions leave the pass.
                            if (TCPClients.ContainsKey(key) && TCPClients.TryGetValue(key, out var classeTemp))
                                if (!classeTemp.TestaConexao(UtilizaTimeoutCliente))
                                    if (classeTemp.Client.ClienteTCP != null)
                                        FechaConexaoEnviaEventoDesconexao(classeTemp.Hadle, MethodInfo.GetCurrentMethod().Name);
                        }
                        catch (SocketException sx)
                        {
                            OnErroServ(@"onErroVerificaConexoesFechadas: " + sx.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Método main do servidor, utilizado para receber conexões e realizar tarefas de timeout, conexões fechadas, etc.
        /// </summary>
        private void MainServerTask()
        {
            var stopwatchHeartBeat = new Stopwatch();
            stopwatchHeartBeat.Start();
            EventoPadrao eventoServidorEmAtividade2Arg;

            var tempoInicialThread = DateTime.Now;
            while (TCPServer != null && Waitforsocket)
                try
                {
                    // Raises onServidorEmAtividade about every 10 s. Arg1 is the thread start
                    // time, and Arg2 is the seconds since then, for example "25.3".
                    if (stopwatchHeartBeat.ElapsedMilliseconds > 10000)
                    {
                        stopwatchHeartBeat.Restart();

                        if (onServidorEmAtividade != null)
                        {
                            eventoServidorEmAtividade2Arg = new EventoPadrao();
                            eventoServidorEmAtividade2Arg.Arg1 = tempoInicialThread.ToString();
                            eventoServidorEmAtividade2Arg.Arg2 = DateTime.Now.Subtract(tempoInicialThread).TotalSeconds.ToString();
                            onServidorEmAtividade(this, eventoServidorEmAtividade2Arg);
                        }
                    }

                    // The inline check runs only when the background thread is not doing it, so
                    // the two never both drive the interval. Example: with an interval of 200 ms
                    // and the 1 ms sleep, it runs about once per 200 ms.
                    if (VerificaConexoesFechadasEmIntervalos && !VerificarConexoesFechadasEmBackGround)
                        if (!tempoTimeOutEncerramentoConexoesClients.IsRunning
                            || tempoTimeOutEncerramentoConexoesClients
                                .ElapsedMilliseconds >
                            TimeOutEmMsParaVerificarConexoesFechadas)
                        {
                            VerificaConexoesFechadas(false);
                            tempoTimeOutEncerramentoConexoesClients.Restart();
                        }

                    // Pending does not block, so the loop keeps its checks running while no one
                    // connects. In async mode only one BeginAccept is outstanding at a time.
                    if (TCPServer.Pending())
                    {
                        if (EstabelecimentoDeClientsSincrono)
                            AdicionaClientTCPServer(TCPServer.AcceptTcpClient());
                        else if (Interlocked.CompareExchange(ref aceitePendente, 1, 0) == 0)
                            TCPServer.BeginAcceptTcpClient(DoAcceptTcpClientCallback, TCPServer);
                    }
                }
                catch (Exception exc)
                {
                    OnErroServ(@"EstabelecimentoConexoesTasks: " + exc);
                }
                finally
                {
                    // The sleep in the finally block also runs after an exception, so a failure
                    // that repeats cannot spin the CPU.
                    Thread.Sleep(1);
                }

            stopwatchHeartBeat.Stop();
        }

        private void AdicionaClientTCPServer(TcpClient ClienteTCP)
        {
            var TCPClientCreated = new TCPClientAlnolor();
            TCPClientCreated.UsePing = UsePing;
            TCPClientCreated.MetodoDeEncerramentoClientTCP = MetodoDeEncerramentoClientTCP;
            TCPClientCreated.ForcaAbortNoEncerramento = ForcaAbortNoEncerramentoDosClients;
            TCPClientCreated.ForcaJoinNoEncerramento = ForcaJoinNoEncerramentoDosClients;
            // The settings are copied before Inicializa, so the client starts with them. Later
            // changes to the server properties do not reach clients that are already connected.
            TCPClientCreated.Inicializa(ClienteTCP);

            // The socket handle is narrowed to int and becomes the dictionary key. The remote
            // address is read at once, while the socket is still connected.
            var tClass = new TempClass(TimeoutCliente, TCPClientCreated, (int) TCPClientCreated.ClienteTCP.Client.Handle,
                ((IPEndPoint) TCPClientCreated.ClienteTCP.Client.RemoteEndPoint).Address.ToString());
            // The timeout clock starts at accept time, so a client that never sends is dropped
            // after TimeoutCliente ms.
            tClass.UltimoTempoTimeout = DateTime.Now;
            if (!PermiteAdicionarIpRepetido)
                try
                {
                    // Earlier connections from the same IP are closed before the new one is added,
                    // so only the newest stays.
                    EliminaConexaoClient(tClass.IP);
                }
                catch (Exception exc)
                {
                    OnErroServ(@"EliminaConexaoSeHouverCliente: " + exc);
                }

            if (TCPClients.TryAdd(tClass.Hadle, tClass))
            {
                // Removing before adding avoids a double subscription if the same client object is
                // handled twice.
                TCPClients[tClass.Hadle]
                    .Client.OnChegadaDadosTCP -= onChegadaDadosTCP;
                TCPClients[tClass.Hadle].Client.OnChegadaDadosTCP += onChegadaDadosTCP;
                TCPClients[tClass.Hadle].Client.OnErroClient -= ClienteOnErro;
                TCPClients[tClass.Hadle].Client.OnErroClient += ClienteOnErro;
                // The return only skips the connect event. The client is already registered by
                // this point.
                if (OnConexaoClient == null) return;
                DadosConexaoEventArgs eventosClientClass = default(DadosConexaoEventArgs);
                eventosClientClass.EnderecoRemetente = tClass.IP;
                eventosClientClass.HandleRemetente = tClass.Hadle;
                OnConexaoClient(this, eventosClientClass);
            }
            else
            {
                OnErroServ("TCPClients.TryAdd(tClass.Hadle(), tClass), falhou!");
                TCPClientCreated.Fecha();
            }
        }

        /// <summary>
        ///     Aguarda de forma assincrona até uma nova conexão ser encontrada.
        /// </summary>
        public void DoAcceptTcpClientCallback(IAsyncResult ar)
        {
            // Runs on a thread-pool thread. Errors are reported here because nothing else observes
            // this callback.
            try
            {
                // Get the listener that handles the client request.
                var listener = (TcpListener) ar.AsyncState;

                var client = listener.EndAcceptTcpClient(ar);

                AdicionaClientTCPServer(client);
            }
            catch (Exception e)
            {
                OnErroServ(e.ToString());
            }
            finally
            {
                Interlocked.Exchange(ref aceitePendente, 0);
            }
        }

        private void ClienteOnErro(object sender, EventArgs e)
        {
            if (sender != null)
            {
                OnErroServ((sender as TCPClientAlnolor).ErroClient);
                // Only socket errors drop the client. Other client errors are reported, and the
                // connection is kept.
                if ((sender as TCPClientAlnolor).ExcecaoClient is SocketException)
                    FechaConexaoEnviaEventoDesconexao((sender as TCPClientAlnolor).HandleClientServer, MethodInfo.GetCurrentMethod().Name);
            }
            else
            {
                OnErroServ("Erro no TCPClient acusado sem retorno de quem gerou a exceção.");
            }
        }


        /// <summary>
        ///     Recebedor de dados do client via evento.
        ///     Utilizado para identificar conexão do client.
        /// </summary>
        private void onChegadaDadosTCP(object sender, DadosProtocoloEventArgs arrivalEvent)
        {
            try
            {
                if (metodoParaNotificarMsgRecebida == EnumOpcoesMetodoParaNotificarMsgRecebida.Novo)
                {
                    // The Novo mode matches by IP only, so with repeated IPs it refreshes
                    // whichever record comes first, not necessarily the sender.
                    var client = TCPClients.Values.FirstOrDefault(s => s.IP == arrivalEvent.EnderecoRemetente);
                    if (client != null)
                        client.UltimoTempoTimeout = DateTime.Now;
                    else
                        OnErroServ(string.Format("Client com o endereco {0} não encontrado para atualizar timestamp com {1} atualizado.", arrivalEvent.HandleRemetente, arrivalEvent.EnderecoRemetente));
                }
                else
                {
                    foreach (var valuer in TCPClients.Values)
                    {
                        if (!Waitforsocket)
                            break;
                        // The Antigo mode matches the exact sender object, which is correct per
                        // connection.
                        if (valuer.Client.Equals(sender as TCPClientAlnolor))
                        {
                            valuer.UltimoTempoTimeout = DateTime.Now;
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                OnErroServ(@"chegadaDadosTCP Excessao: " + exc.ToString());
            }

            // This runs even if the timestamp update failed, so the data is still delivered to
            // subscribers.
            try
            {
                if (OnChegadaDadosTCP != null)
                    OnChegadaDadosTCP(this, arrivalEvent);
            }
            catch (Exception exc)
            {
                OnErroServ(@"chegadaDadosTCP OnChegadaDadosTCP: " + exc.Message);
            }
        }


        /// <summary>
        ///     Evento utilizado para receber dados que vieram de um client TCP.
        /// </summary>
        public event DadosProtocoloEventHandler OnChegadaDadosTCP;

        /// <summary>
        ///     Evento utilizado para identificar que houve conexão de um client.
        /// </summary>
        public event DadosConexaoEventHandler OnConexaoClient;

        /// <summary>
        ///     Evento utilizado para identificar que houve encerramento de conexão de um cliente.
        /// </summary>
        public event DadosConexaoEventHandler OnDesconexaoClient;

        /// <summary>
        ///     Retorna valor da propridade ErroServer
        /// </summary>
        public string ErroServer
        {
            get => erroServer;
            set => erroServer = value;
        }

        /// <summary>
        ///     Evento utilizado para informar erros ocorridos no TCPServer.
        /// </summary>
        public event EventHandler OnErroServer;

        /// <summary>
        ///     Evento utilizado para informar praticamente, a conclusão de um loop da Thread principal do Server.
        /// </summary>
        public event EventHandler<EventoPadrao> onServidorEmAtividade;

        /// <summary>
        ///     Informa descrição do erro ocorrido dentro do TCPServer e caso tenha sido atribuído a esse, será envado o evento
        ///     onErroServer.
        /// </summary>
        /// <param name="descricao">Descrição do erro ocorrido.</param>
        private void OnErroServ(string descricao)
        {
            try
            {
                // The message is stored before the event is raised, because handlers read
                // ErroServer, which holds no sender data. A later error overwrites it before a
                // slow handler reads it.
                ErroServer = string.Format("Activated TCP Clients => {0} -  {1}", TCPClients?.Count, descricao);

                OnErroServer?.Invoke(this, new EventArgs());
            }
            catch (Exception error)
            {
                // An exception from a handler is written to the console only, so error reporting
                // never throws back into the server threads.
                Console.WriteLine(error.ToString());
            }
        }


        /// <summary>
        ///     Realiza envio de bytes via TCP para o Client, tendo como variáveis adicionais a propriedade Destino como destino
        ///     da mensagem e a Qtd como quantidade em bytes para ser enviado.
        ///     * Esse método utiliza o endereço IP mesmo com múltiplas conexões de um mesmo host estão ativas.
        /// </summary>
        /// <param name="Dado">Byte array com os dados que serão enviados</param>
        /// <param name="Qtd">Tamanho em bytes do envio.</param>
        public virtual bool Envia(byte[] Dado, int Qtd, string Destino, int handleRemetente = -1, bool quebraPacote = false, int maxBuffer = 1024)
        {
            if (UtilizaVerificaoConexoesFechadas)
                VerificaConexoesFechadas(false);

            // Each send path is counted, so ServerTransmitindo stays true while any send is
            // still running.
            Interlocked.Increment(ref enviosEmAndamento);
            var retornaParaChamadaMetodoTRUE = false;

            try
            {
                foreach (var tempClass in TCPClients.Values)
                    try
                    {
                        if (!Waitforsocket)
                            break;
                        if (tempClass != null)
                            if (tempClass.Client.ClienteTCP != null && tempClass.Client.ClienteTCP.Connected)
                                if (tempClass.IP == Destino)
                                {
                                    // With handleRemetente -1, every connection of that IP gets
                                    // the data. Otherwise only the matching handle does. The
                                    // result is true if at least one send succeeded.
                                    if (handleRemetente == -1 || tempClass.Hadle == handleRemetente)
                                        if (tempClass.Client.Envia(Dado, Qtd, quebraPacote, maxBuffer))
                                        {
                                            retornaParaChamadaMetodoTRUE = true;
                                            tempClass.UltimoTempoTimeout = DateTime.Now;
                                        }
                                }
                    }
                    catch (Exception exc)
                    {
                        OnErroServ(string.Format("Envia(byte[] Dado, int Qtd, string Destino, int handleRemetente = -1) Loop TCPClient {0}" + "Destino: {1}",
                            exc.Message, Metodos.NullAsString(Destino)));
                    }
            }
            catch (Exception exc)
            {
                OnErroServ(string.Format("Envia(byte[] Dado, int Qtd, string Destino, int handleRemetente = -1) {0}" + Environment.NewLine + "Destino: {1}", exc.Message,
                    Metodos.NullAsString(Destino)));
                retornaParaChamadaMetodoTRUE = false;
            }
            finally
            {
                Interlocked.Decrement(ref enviosEmAndamento);
            }

            return retornaParaChamadaMetodoTRUE;
        }


        public bool VerificaClienteConectado(string IP, List<TcpConnectionInformation> lista = null)
        {
            if (UtilizaVerificaoConexoesFechadas)
                VerificaConexoesFechadas(false);

            foreach (var tempClass in TCPClients.Values)
            {
                if (!Waitforsocket)
                    break;
                if (tempClass != null)
                    if (tempClass.IP.Equals(IP.Trim()))
                        return tempClass.Client.TestaClienteConectado(lista);
            }

            return false;
        }

        public bool VerificaClienteConectado(int handle, List<TcpConnectionInformation> lista = null)
        {
            if (UtilizaVerificaoConexoesFechadas)
                VerificaConexoesFechadas(false);

            var tempClass = TCPClients.Values.Where(s => s.Hadle == handle).FirstOrDefault();
            if (tempClass != null)
                return tempClass.Client.TestaClienteConectado(lista);
            return false;
        }


        /// <summary>
        ///     Realiza envio de bytes via TCP para o Client, tendo como variáveis adicionais a propriedade Destino como destino
        ///     da mensagem e a Qtd como quantidade em bytes para ser enviado.
        /// </summary>
        /// <param name="Dado">Byte array com os dados que serão enviados</param>
        /// <param name="Qtd">Tamanho em bytes do envio.</param>
        public virtual RetornoTCPServer EnviaCliente(byte[] Dado, int Qtd, string Destino)
        {
            if (UtilizaVerificaoConexoesFechadas)
                VerificaConexoesFechadas(false);

            Interlocked.Increment(ref enviosEmAndamento);
            var ret = RetornoTCPServer.ClienteNaoEncontrado;
            try
            {
                foreach (var tempClass in TCPClients.Values)
                {
                    if (!Waitforsocket)
                        break;
                    // A skipped record with the target IP turns the result into
                    // ClienteDesconectou unless a send has already succeeded.
                    if (tempClass == null || tempClass.Client.ClienteTCP == null || !tempClass.Client.ClienteTCP.Connected)
                    {
                        if (tempClass != null && tempClass.IP == Destino && ret != RetornoTCPServer.SucessoNoEnvio)
                            ret = RetornoTCPServer.ClienteDesconectou;
                        continue;
                    }

                    // All connections with this IP are sent to. A success is kept even if a
                    // later send fails.
                    if (tempClass.IP != Destino) continue;
                    if (tempClass.Client.Envia(Dado, Qtd))
                    {
                        ret = RetornoTCPServer.SucessoNoEnvio;
                        tempClass.UltimoTempoTimeout = DateTime.Now;
                        continue;
                    }

                    if (ret != RetornoTCPServer.SucessoNoEnvio)
                        ret = RetornoTCPServer.ClienteNaoConectado;
                }
            }
            catch (Exception exc)
            {
                OnErroServ(string.Format("EnviaCliente(byte[] Dado, int Qtd) {0}" + Environment.NewLine + "Destino: {1}", exc.Message, Metodos.NullAsString(Destino)));
                ret = RetornoTCPServer.FalhaNoEnvio;
            }
            finally
            {
                Interlocked.Decrement(ref enviosEmAndamento);
            }

            return ret;
        }

        /// <summary>
        ///     Realiza verificação rápida para identificar existência de client conectado.
        /// </summary>
        /// <returns></returns>
        public bool TemClientesConectados()
        {
            var retorno = false;

            foreach (var tempClass in TCPClients.Values)
            {
                if (!Waitforsocket)
                    break;
                if (tempClass != null)
                    if (tempClass.Client.ClienteTCP != null && tempClass.Client.ClienteTCP.Connected)
                        retorno = true;
            }

            return retorno;
        }

        /// <summary>
        ///     Realiza envio de bytes via TCP para o Client, tendo como variáveis adicionais a propriedade Destino como destino
        ///     da mensagem e a Qtd como quantidade em bytes para ser enviado e também o HandleDestino como ultima verificação para
        ///     indetificação de cliente.
        ///     * Envio direcionado, porém que se perder acaba na lixeira.
        /// </summary>
        /// <param name="Dado">Bytes a serem enviados.</param>
        /// <param name="Qtd">Qtd de bytes a serem enviadas.</param>
        /// <param name="Destino">Destino do IP.</param>
        /// <param name="HandleDestino">Handle para verificação.</param>
        /// <returns></returns>
        public virtual RetornoTCPServer EnviaClienteN(byte[] Dado, int Qtd, string Destino, int HandleDestino)
        {
            if (UtilizaVerificaoConexoesFechadas)
                VerificaConexoesFechadas(false);

            Interlocked.Increment(ref enviosEmAndamento);
            var ret = RetornoTCPServer.ClienteNaoEncontrado;
            try
            {
                // The IP and the handle must both match, so a client that reconnected under a new
                // handle is reported as ClienteNaoEncontrado.
                var tempClass = TCPClients.Values.Where(s => s.IP == Destino && s.Hadle == HandleDestino).FirstOrDefault();
                if (tempClass != null)
                {
                    if (tempClass.Client.ClienteTCP == null || !tempClass.Client.ClienteTCP.Connected)
                    {
                        ret = RetornoTCPServer.ClienteDesconectou;
                    }
                    else if (tempClass.Client.Envia(Dado, Qtd))
                    {
                        tempClass.UltimoTempoTimeout = DateTime.Now;
                        ret = RetornoTCPServer.SucessoNoEnvio;
                    }
                    else
                    {
                        ret = RetornoTCPServer.ClienteNaoConectado;
                    }
                }
            }
            catch (Exception exc)
            {
                OnErroServ(string.Format("EnviaClienteN(byte[] Dado, int Qtd) {0}" + Environment.NewLine + "Destino: {1}", exc.Message, Metodos.NullAsString(Destino)));
                ret = RetornoTCPServer.FalhaNoEnvio;
            }
            finally
            {
                Interlocked.Decrement(ref enviosEmAndamento);
            }

            return ret;
        }

        public virtual RetornoTCPServer EnviaCliente(byte[] Dado, int Qtd, int HandleDestino)
        {
            if (UtilizaVerificaoConexoesFechadas)
                VerificaConexoesFechadas(false);

            Interlocked.Increment(ref enviosEmAndamento);
            var ret = RetornoTCPServer.ClienteNaoEncontrado;
            try
            {
                // Only the handle is used. Handles are unique keys, so at most one client matches.
                var tempClass = TCPClients.Values.Where(s => s.Hadle == HandleDestino).FirstOrDefault();
                if (tempClass != null)
                {
                    if (tempClass.Client.ClienteTCP == null || !tempClass.Client.ClienteTCP.Connected)
                    {
                        ret = RetornoTCPServer.ClienteDesconectou;
                    }
                    else if (tempClass.Client.Envia(Dado, Qtd))
                    {
                        tempClass.UltimoTempoTimeout = DateTime.Now;
                        ret = RetornoTCPServer.SucessoNoEnvio;
                    }
                    else
                    {
                        ret = RetornoTCPServer.ClienteNaoConectado;
                    }
                }
            }
            catch (Exception exc)
            {
                OnErroServ(string.Format("EnviaClienteN(byte[] Dado, int Qtd) {0}", exc.Message, HandleDestino));
                ret = RetornoTCPServer.FalhaNoEnvio;
            }
            finally
            {
                Interlocked.Decrement(ref enviosEmAndamento);
            }

            return ret;
        }

        /// <summary>
        ///     Realiza envio de bytes via TCP para o Client, tendo como variáveis adicionais a propriedade Destino como destino
        ///     da mensagem e a Qtd como quantidade em bytes para ser enviado.
        /// </summary>
        /// <param name="Dado">Byte array com os dados que serão enviados</param>
        /// <param name="Qtd">Tamanho em bytes do envio.</param>
        public virtual RetornoTCPServer EnviaCliente(byte[] Dado, int Qtd, string Destino, int HandleDestino)
        {
            if (UtilizaVerificaoConexoesFechadas)
                VerificaConexoesFechadas(false);

            Interlocked.Increment(ref enviosEmAndamento);
            var flagEnviou = RetornoTCPServer.ClienteNaoEncontrado;
            try
            {
                foreach (var tempClass in TCPClients.Values)
                {
                    if (!Waitforsocket)
                        break;
                    if (tempClass == null || tempClass.Client.ClienteTCP == null || !tempClass.Client.ClienteTCP.Connected)
                    {
                        // Only the target record can turn the result into ClienteDesconectou.
                        if (tempClass != null && tempClass.IP == Destino && tempClass.Hadle == HandleDestino)
                            flagEnviou = RetornoTCPServer.ClienteDesconectou;
                    }
                    else if (tempClass.IP == Destino && tempClass.Hadle == HandleDestino)
                    {
                        if (tempClass.Client.Envia(Dado, Qtd))
                        {
                            tempClass.UltimoTempoTimeout = DateTime.Now;
                            flagEnviou = RetornoTCPServer.SucessoNoEnvio;
                        }
                        else if (flagEnviou != RetornoTCPServer.ClienteNaoEncontrado)
                        {
                            flagEnviou = RetornoTCPServer.ClienteNaoConectado;
                        }
                    }

                    // This 1 ms sleep runs for every record, so the time for one call grows with
                    // the number of connected clients.
                    Thread.Sleep(1);
                }
            }
            catch (Exception exc)
            {
                OnErroServ(string.Format("EnviaCliente(byte[] Dado, int Qtd) {0}" + Environment.NewLine + "Destino: {1}", exc.Message, Metodos.NullAsString(Destino)));
                flagEnviou = RetornoTCPServer.FalhaNoEnvio;
            }
            finally
            {
                Interlocked.Decrement(ref enviosEmAndamento);
            }

            return flagEnviou;
        }

        /// <summary>
        ///     Realiza o envio de uma string (ASCII) aos clients conectados.
        /// </summary>
        /// <param name="Dado">Texto que será enviado.</param>
        public virtual bool Envia(string Dado)
        {
            var dados = System.Text.Encoding.ASCII.GetBytes(Dado);
            // The string is encoded as ASCII, so any non-ASCII character is sent as '?'.
            return Envia(dados, dados.Length, false, 1024);
        }

        /// <summary>
        ///     Realiza o envio de bytes aos clients conectados.
        /// </summary>
        /// <param name="Dado">Byte array com os dados que serão enviados.</param>
        /// <param name="Qtd">Tamanho em  bytes da mensagem.</param>
        public virtual bool Envia(byte[] Dado, int Qtd, bool quebraPacote = false, int maxBuffer = 1024)
        {
            if (UtilizaVerificaoConexoesFechadas)
                VerificaConexoesFechadas(false);

            Interlocked.Increment(ref enviosEmAndamento);
            var retorna = true;

            try
            {
                foreach (var tempClass in TCPClients.Values)
                    try
                    {
                        if (!Waitforsocket)
                            break;
                        // Every client's send runs, while retorna holds whether all sends so far
                        // succeeded. Each successful send refreshes its own timestamp.
                        var enviou = tempClass.Client.Envia(Dado, Qtd, quebraPacote, maxBuffer);
                        retorna = enviou & retorna;
                        if (enviou) tempClass.UltimoTempoTimeout = DateTime.Now;
                    }
                    catch (Exception exc)
                    {
                        OnErroServ(@"Envia(byte[] Dado, int Qtd) tempClass.Client.Envia(Dado, Qtd): " + exc.Message);
                        retorna = false;
                    }
                    finally
                    {
                        Thread.Sleep(1);
                    }
            }
            catch (Exception exc)
            {
                OnErroServ(@"Envia(byte[] Dado, int Qtd): " + exc.Message);
                retorna = false;
            }
            finally
            {
                Interlocked.Decrement(ref enviosEmAndamento);
            }

            return retorna;
        }


        /// <summary>
        ///     Implementação para remoção de objetos.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     Override de remoção do Componente com implementações para fechar e remover objetos do servidor e seus handles.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Para runs only on explicit disposal, because it touches threads and sockets.
                // After this TCPClients is null, and any method that reads it throws.
                if (disposing) Para();
                onServidorEmAtividade = null;
                OnErroServer = null;
                OnChegadaDadosTCP = null;
                OnConexaoClient = null;
                OnDesconexaoClient = null;
                TCPClients?.Clear();
                TCPClients = null;
                _tKeepAlive?.Stop();
                _tKeepAlive?.Dispose();
                disposed = true;
                base.Dispose(disposing);
            }
        }


        private void VerificaConexoesFechadasInternal()
        {
            while (Waitforsocket)
            {
                if (verificarConexoesFechadasEmBackGround && VerificaConexoesFechadasEmIntervalos && (!tempoTimeOutEncerramentoConexoesClients.IsRunning
                                                                                                     || tempoTimeOutEncerramentoConexoesClients.ElapsedMilliseconds > TimeOutEmMsParaVerificarConexoesFechadas))
                {
                    try
                    {
                        VerificaConexoesFechadas(false);
                    }
                    catch (Exception exc)
                    {
                        OnErroServ(@"VerificaConexoesFechadasInternal(): " + exc.Message);
                    }

                    tempoTimeOutEncerramentoConexoesClients.Restart();
                }

                if (Waitforsocket)
                    Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Picks how onChegadaDadosTCP finds the record whose timestamp is refreshed when data
        /// arrives.
        /// </summary>
        public enum EnumOpcoesMetodoParaNotificarMsgRecebida
        {
            /// <summary>
            ///     Atualiza TimeStamp(Tempo último retorno) através de comparação do EndPoint do Cliente através do retorno do
            ///     evento do event bool OnChegadaDadosTCP(DadosProtocoloEventArgs e)
            ///     no Server.
            /// </summary>
            Antigo = 1,

            /// <summary>
            ///     Atualiza TimeStamp(Tempo último retorno) através do IPEndpoint do retorno do evento event bool
            ///     OnChegadaDadosTCP(DadosProtocoloEventArgs e) no Server.
            /// </summary>
            Novo = 2
        }

        #region Classes internas de controle de dados

        /// <summary>
        /// Per-connection record. Hadle is the socket handle and the key in TCPClients, and IP is
        /// the remote address as text. Several records may share one IP when
        /// PermiteAdicionarIpRepetido is true, so sends by IP alone can reach more than one record.
        /// </summary>
        private class TempClass
        {
            public TempClass(int timeOut, TCPClientAlnolor client, int hadle, string ip)
            {
                TimeOut = timeOut;
                Client = client;
                Hadle = hadle;
                IP = ip;
            }

            /// <summary>
            ///     Valor utilizado para determinar timeout na recepção de dados do Client.
            ///     Em milisegundos.
            /// </summary>
            public int TimeOut { get; set; }

            /// <summary>
            ///     Client utilizado para envio e recepção de dados.
            /// </summary>
            public TCPClientAlnolor Client { get; set; }

            /// <summary>
            ///     Handle para indexar o Client.
            /// </summary>
            public int Hadle { get; set; }

            /// <summary>
            ///     Endereço IP do Client.
            /// </summary>
            public string IP { get; set; }

            /// <summary>
            ///     último retorno
            /// </summary>
            public DateTime UltimoTempoTimeout { get; set; }

            /// <summary>
            /// Returns false when the client went silent for longer than TimeOut ms, when
            /// CheckTimeOut is true, or when the client's own test fails or throws. Example:
            /// TimeOut 30000, last activity 31 s ago, gives false without testing the socket.
            /// </summary>
            public bool TestaConexao(bool CheckTimeOut)
            {
                var CTimeOut = DateTime.Now;

                // UltimoTempoTimeout is refreshed both on receive and on successful send, so
                // outgoing traffic alone also keeps a client from timing out.
                if (CheckTimeOut && CTimeOut.Subtract(UltimoTempoTimeout).TotalMilliseconds > TimeOut) return false;

                try
                {
                    return Client.TestaClienteConectado();
                }
                catch
                {
                    return false;
                }
            }
        }

        #endregion
    }
}
