/*
 * Receives raw byte blocks from many connected clients, identified by an integer handle, and
 * spreads them over a fixed pool of background worker threads. A handle is pinned to one worker by
 * a handle-to-worker map, so all blocks from one handle go through one queue in arrival order.
 * Each worker finds or creates the PTOLv3 session for the handle and passes the bytes to it;
 * sessions call back through the internal Event* methods to raise the public events. A separate
 * sweeper thread drops sessions that have gone too long without a frame. Inicia must run before
 * TrataDados or GeraMensagem do anything, and Encerra stops the loops and releases the
 * collections.
 */
using cloud.zalvivik.comuns.portable.EventArgsShared;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Security.Cryptography;
using cloud.zalvivik.comuns.portable.Static;

namespace cloud.zalvivik.comuns.Protocolo
{
    /// <summary>
    /// Carries one processed message to OnMensagemPTOLValida subscribers: the payload with its
    /// valid length, the opcode, the sender's address and handle, and the bytes as originally
    /// received.
    /// </summary>
    public class DadosProntosEventArgs
    {
        /// <summary>
        /// Only the first _qtdBytes entries are meaningful, so the array may be longer than the
        /// message.
        /// </summary>
        private byte[] _dadoPronto;
        private int _qtdBytes;

        private string _opcode;
        public string Opcode
        {
            get { return _opcode; }
            set { _opcode = value; }
        }

        private string _enderecoRemetente;
        public string EnderecoRemetente
        {
            get { return _enderecoRemetente; }
            set { _enderecoRemetente = value; }
        }

        private Int32 _handleRemetente;
        public Int32 HandleRemetente
        {
            get { return _handleRemetente; }
            set { _handleRemetente = value; }
        }

        private Byte[] _dadoOriginal;
        public Byte[] DadoOriginal
        {
            get { return _dadoOriginal; }
            set { _dadoOriginal = value; }
        }

        public DadosProntosEventArgs()
        {
            
        }

        public Byte[] DadoPronto
        {
            get { return _dadoPronto; }
            set { _dadoPronto = value; }
        }

        public int QtdBytes
        {
            get { return _qtdBytes; }
            set { _qtdBytes = value; }
        }

        /// <summary>
        /// Maps each byte to the char with the same code, one to one, with no text decoding;
        /// QtdBytes must not exceed DadoPronto.Length or the loop indexes past the array.
        /// </summary>
        public String DadoProntoAsString
        {
            get 
            {
                StringBuilder sb = new StringBuilder();
				for(int x=0; x<QtdBytes; x++)
				{
					sb.Append((char)DadoPronto[x]);
				}
                return sb.ToString(); 
            }
        }
    }
    
    /// <summary>
    /// Payload of OnErroCheckSum; as a struct it is copied wherever it is passed or assigned.
    /// </summary>
    public struct ErroCheckSumEventArgs
    {
        private string _enderecoRemetente;
        public string EnderecoRemetente
			{
            get { return _enderecoRemetente; }
            set { _enderecoRemetente = value; }
        }
		
		private byte[] _dadoPronto;
        public byte[] DadoPronto
        {
            get { return _dadoPronto; }
            set { _dadoPronto = value; }
        }
		
		
		private int _qtdBytes;
        public int QtdBytes
        {
            get { return _qtdBytes; }
            set { _qtdBytes = value; }
        }

        /// <summary>
        /// Take stops at the end of the array, so a QtdBytes larger than the buffer yields the
        /// whole buffer instead of throwing; each byte becomes the char with the same code.
        /// </summary>
        public String ResultadoString() { return new String(_dadoPronto.Take(_qtdBytes).Select(b => (char)b).ToArray()); }

        private string _opcode;
        public string Opcode
        {
            get { return _opcode; }
            set { _opcode = value; }
        }

        /// <summary>
        /// Public field rather than a property, left at its default unless set by whoever raises
        /// the event.
        /// </summary>
        public Exception Excecao;
    }

    /// <summary>
    /// NonController keeps ASP.NET Core MVC from treating this class as a controller despite its
    /// name.
    /// </summary>
    [Microsoft.AspNetCore.Mvc.NonController]
    public class PTOLController
    {
        /// <summary>
        /// Sweeper thread started by Inicia; it loops while Ativo is true.
        /// </summary>
        private Thread _controleTimeOutChaveDinamica;

        //Coleção que resevará todas as sessões recebidas dos clients (cada peça de modelo conectado).
        private ConcurrentDictionary<Int32, PTOLv3> _collHandlesAtivos = new ConcurrentDictionary<Int32, PTOLv3>();

        //Métodos técnicos de controle e auxílio
        private ConcurrentDictionary<int, FilaThread> _collThreadsWorker = new ConcurrentDictionary<int, FilaThread>();
        /// <summary>
        /// Round-robin cursor: the worker index the next new handle will get, kept between 0 and
        /// the worker count minus 1.
        /// </summary>
        private int _ultimaThreadWorkerEntrouNaFila;
        /// <summary>
        /// Handle to worker index; keeps a handle on the same queue for its whole session so its
        /// blocks are processed in order on one thread.
        /// </summary>
        private ConcurrentDictionary<int, int> _mapaHandleNumeroDaThreadWorker = new ConcurrentDictionary<int, int>();

        /// <summary>
        /// Worker count given to Inicia; bounds both creation loops there.
        /// </summary>
        private int _totalThreadsParaGerenciamento
        {
            get;
            set;
        }

        /// <summary>
        /// Session built without client data, used here to build outgoing messages in GeraMensagem;
        /// it is null until Inicia runs.
        /// </summary>
        internal PTOLv3 _gerenciadorOcupado;

        /// <summary>
        /// Running flag read by TrataDados, every worker loop and the sweeper loop; setting it
        /// false is how Encerra stops them.
        /// </summary>
        private bool _rodando;
        public bool Ativo { get { return _rodando; } }

        /// <summary>
        /// Only writer of _rodando in this class; Inicia sets it true before starting threads and
        /// Encerra sets it false.
        /// </summary>
        internal void _setAtivo(bool ocupado)
        {
            _rodando = ocupado;
        }

        /// <summary>
        /// Settings; the sweeper reads the inactivity timeout from here on every pass.
        /// </summary>
        public CfgPDrabevio Cfg = new CfgPDrabevio();

        #region eventos estáticos
        #region OnDescriptografa
        EventHandler<CriptografiaEventArgs> OnDescriptografaHandler;

        /// <summary>
        /// Subscription is lock-free: each add or remove builds a new combined delegate and
        /// publishes it only if the field still holds the value read.
        /// </summary>
        public event EventHandler<CriptografiaEventArgs> OnDescriptografa
        {
            add
            {
                // Copy the event delegate before checking/calling 
                EventHandler<CriptografiaEventArgs> handler = OnDescriptografaHandler;
                EventHandler<CriptografiaEventArgs> newHandler;
                // If CompareExchange returns a value other than the one read, another thread
                // changed the list in between, so the loop retries with that newer value until the
                // swap succeeds.
                do
                {
                    newHandler = handler;
                    EventHandler<CriptografiaEventArgs> tempHandle = (EventHandler<CriptografiaEventArgs>)Delegate.Combine(newHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<CriptografiaEventArgs>>(ref OnDescriptografaHandler, tempHandle, newHandler);
                }
                while ((object)newHandler != (object)handler);
            }
            remove
            {
                // Copy the event delegate before checking/calling 
                EventHandler<CriptografiaEventArgs> handler = OnDescriptografaHandler;
                EventHandler<CriptografiaEventArgs> newHandler;
                // Same compare-and-swap retry as add, using Delegate.Remove; removing a handler
                // that is not subscribed leaves the list unchanged.
                do
                {
                    newHandler = handler;
                    EventHandler<CriptografiaEventArgs> tempHandler = (EventHandler<CriptografiaEventArgs>)Delegate.Remove(newHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<CriptografiaEventArgs>>(ref OnDescriptografaHandler, tempHandler, newHandler);
                }
                while ((object)newHandler != (object)handler);
            }
        }
        #endregion

        #region OnCriptografa
        EventHandler<CriptografiaEventArgs> OnCriptografaHandler;
        
        /// <summary>
        /// Same lock-free subscription pattern as OnDescriptografa, on its own backing field.
        /// </summary>
        public event EventHandler<CriptografiaEventArgs> OnCriptografa
        {
            add
            {
                // Copy the event delegate before checking/calling 
                EventHandler<CriptografiaEventArgs> handler = OnCriptografaHandler;
                EventHandler<CriptografiaEventArgs> newHandler;
                do
                {
                    newHandler = handler;
                    EventHandler<CriptografiaEventArgs> tempHandle = (EventHandler<CriptografiaEventArgs>)Delegate.Combine(newHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<CriptografiaEventArgs>>(ref OnCriptografaHandler, tempHandle, newHandler);
                }
                while ((object)newHandler != (object)handler);
            }
            remove
            {
                // Copy the event delegate before checking/calling 
                EventHandler<CriptografiaEventArgs> handler = OnCriptografaHandler;
                EventHandler<CriptografiaEventArgs> newHandler;
                do
                {
                    newHandler = handler;
                    EventHandler<CriptografiaEventArgs> tempHandler = (EventHandler<CriptografiaEventArgs>)Delegate.Remove(newHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<CriptografiaEventArgs>>(ref OnCriptografaHandler, tempHandler, newHandler);
                }
                while ((object)newHandler != (object)handler);
            }
        }
        #endregion

        #region OnDadoTratado
        DadosProntosPTOLEventHandler OnMensagemPTOLValida_Handler;
        /// <summary>
        /// Raised by EventOnMensagemValida when a session has a valid message; same
        /// compare-and-swap subscription as the other events.
        /// </summary>
        public event DadosProntosPTOLEventHandler OnMensagemPTOLValida
        {
            add
            {
                // Copy the event delegate before checking/calling 
                DadosProntosPTOLEventHandler handler = OnMensagemPTOLValida_Handler;
                DadosProntosPTOLEventHandler newHandler;
                do
                {
                    newHandler = handler;
                    DadosProntosPTOLEventHandler tempHandle = (DadosProntosPTOLEventHandler)Delegate.Combine(newHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<DadosProntosPTOLEventHandler>(ref OnMensagemPTOLValida_Handler, tempHandle, newHandler);
                }
                while ((object)newHandler != (object)handler);
            }
            remove
            {
                // Copy the event delegate before checking/calling 
                DadosProntosPTOLEventHandler handler = OnMensagemPTOLValida_Handler;
                DadosProntosPTOLEventHandler newHandler;
                do
                {
                    newHandler = handler;
                    DadosProntosPTOLEventHandler tempHandler = (DadosProntosPTOLEventHandler)Delegate.Remove(newHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<DadosProntosPTOLEventHandler>(ref OnMensagemPTOLValida_Handler, tempHandler, newHandler);
                }
                while ((object)newHandler != (object)handler);
            }
        }
		#endregion
		
		#region OnErroCheckSum
        ErroCheckSumEventHandler OnErroCheckSumHandle;
        /// <summary>
        /// Raised by EventOnErroCheckSum; subscription uses the same retry loop.
        /// </summary>
        public event ErroCheckSumEventHandler OnErroCheckSum
        {
            add
            {
                // Copy the event delegate before checking/calling 
                ErroCheckSumEventHandler handler = OnErroCheckSumHandle;
                ErroCheckSumEventHandler newHandler;
                do
                {
                    newHandler = handler;
                    ErroCheckSumEventHandler tempHandle = (ErroCheckSumEventHandler)Delegate.Combine(newHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<ErroCheckSumEventHandler>(ref OnErroCheckSumHandle, tempHandle, newHandler);
                }
                while ((object)newHandler != (object)handler);
            }
            remove
            {
                // Copy the event delegate before checking/calling 
                ErroCheckSumEventHandler handler = OnErroCheckSumHandle;
                ErroCheckSumEventHandler newHandler;
                do
                {
                    newHandler = handler;
                    ErroCheckSumEventHandler tempHandler = (ErroCheckSumEventHandler)Delegate.Remove(newHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<ErroCheckSumEventHandler>(ref OnErroCheckSumHandle, tempHandler, newHandler);
                }
                while ((object)newHandler != (object)handler);
            }
        }
        #endregion
		
		#region OnErro
        EventHandler<ErroEventArgs> OnErroTratamentoProtocoloHandler;
        /// <summary>
        /// Receives every exception caught by the worker loops, the sweeper and Encerra; with no
        /// subscriber those exceptions are dropped.
        /// </summary>
        public event EventHandler<ErroEventArgs> OnErroTratamentoProtocolo
        {
            add
            {
                // Copy the event delegate before checking/calling 
                EventHandler<ErroEventArgs> handler = OnErroTratamentoProtocoloHandler;
                EventHandler<ErroEventArgs> newHandler;
                do
                {
                    newHandler = handler;
                    EventHandler<ErroEventArgs> tempHandle = (EventHandler<ErroEventArgs>)Delegate.Combine(newHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<ErroEventArgs>>(ref OnErroTratamentoProtocoloHandler, tempHandle, newHandler);
                }
                while ((object)newHandler != (object)handler);
            }
            remove
            {
                // Copy the event delegate before checking/calling 
                EventHandler<ErroEventArgs> handler = OnErroTratamentoProtocoloHandler;
                EventHandler<ErroEventArgs> newHandler;
                do
                {
                    newHandler = handler;
                    EventHandler<ErroEventArgs> tempHandler = (EventHandler<ErroEventArgs>)Delegate.Remove(newHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<ErroEventArgs>>(ref OnErroTratamentoProtocoloHandler, tempHandler, newHandler);
                }
                while ((object)newHandler != (object)handler);
            }
        }
		#endregion
        #endregion

        /// <summary>
        /// Entry point for incoming bytes; it only queues them, and the assigned worker parses them
        /// later on its own thread.
        /// </summary>
        public void TrataDados(Int32 handleRemetente, String ipRemetente, Byte[] vetor)
        {
            // Blocks arriving before Inicia or after Encerra are dropped; this also keeps the
            // method away from the collections Encerra sets to null.
            if (!this.Ativo)
            {
                return;
            }

            DadosRecebidos d = new DadosRecebidos();
            d.Dados = vetor;
            d.HandleRemetente = handleRemetente;
            d.IpRemetente = ipRemetente;
            DadosRecebidos insereDivisao = d;

            Int32 numeroThread;
            // Fast path without the lock for handles that already have a worker.
            if (_mapaHandleNumeroDaThreadWorker.ContainsKey(handleRemetente))
            {
                numeroThread = _mapaHandleNumeroDaThreadWorker[handleRemetente];
            }
            else
            {
                // The lock makes reading and advancing the cursor one step, so two new handles
                // arriving together get different workers.
                lock (_mapaHandleNumeroDaThreadWorker)
                {
                    numeroThread = _ultimaThreadWorkerEntrouNaFila;
                    // Cursor wraps after the last worker: with 3 workers and cursor 2, this handle
                    // gets worker 2 and the cursor goes back to 0. At least one worker must exist,
                    // because the chosen index is looked up in _collThreadsWorker.
                    if (_ultimaThreadWorkerEntrouNaFila < _collThreadsWorker.Count - 1)
                    {
                        _ultimaThreadWorkerEntrouNaFila = _ultimaThreadWorkerEntrouNaFila + 1;
                    }
                    else
                    {
                        _ultimaThreadWorkerEntrouNaFila = 0;
                    }

                    // If another thread mapped this handle after the ContainsKey check, GetOrAdd
                    // returns that existing worker, so one handle never ends up on two queues; the
                    // cursor has still advanced.
                    numeroThread = _mapaHandleNumeroDaThreadWorker.GetOrAdd(handleRemetente, numeroThread);
                }
            }

            //enfileira o dado a ser tratado na thread referente ao handle
            _collThreadsWorker[numeroThread].FilaParaTratar.Enqueue(insereDivisao);
        }

        /// <summary>
        /// Diagnostic text with each worker thread's name and the number of blocks waiting in its
        /// queue.
        /// </summary>
        public String Dump()
        {
            StringBuilder sNome = new StringBuilder();
            
            try
            {
                // ToList takes a snapshot of the workers before the loop walks them.
                foreach (FilaThread t in _collThreadsWorker.Values.ToList())
                {
                    sNome.AppendLine("Thread Name => " + t.ThreadPDrabevio.Name);
                    sNome.AppendLine(string.Format("Data On Queue => {0}", t.FilaParaTratar.Count()));
                }

                return sNome.ToString();
            }
            catch (Exception ex)
            {
                // Any failure, for example after Encerra has set the collection to null, comes
                // back as the exception text instead of being thrown.
                return ex.ToString();
            }
        }

        /// <summary>
        /// Cria as threads para trabalhar os dados de cada pc e
        /// cria a thread que periodicamente checa se a peça foi desconectada por falta de
        /// troca de chave dinamica. Esse método inicializa todas as features necessarias deste servidor, todas as
        /// threads workers e o controle de tempo dos auto logoff de pc que nao reseta a chave dinamica.
        /// </summary>
        public void Inicia(int totalThreads)
        {
            #region cria threads para trabalhar os dados
            // Creating _gerenciadorOcupado here is what makes GeraMensagem usable.
            _totalThreadsParaGerenciamento = totalThreads;
            _gerenciadorOcupado = new PTOLv3(this);

            Thread t;
            for (int i = 0; i < _totalThreadsParaGerenciamento; i++)
            {
                // Background threads do not keep the process alive when it exits.
                t = new Thread(WorkerThread);
                t.IsBackground = true;
                t.Name = "thProcessadorDados_" + i.ToString();

                FilaThread reader = new FilaThread();
                reader.FilaParaTratar = new ConcurrentQueue<DadosRecebidos>();
                reader.ThreadPDrabevio = t;
                // Worker i's queue is stored under key i, the same index TrataDados picks and
                // WorkerThread receives.
                _collThreadsWorker.TryAdd(i, reader);
            }

            // Set before any thread starts, because the worker and sweeper loops test Ativo first
            // and would exit at once if it were still false.
            _setAtivo(true);

            for (int i = 0; i < _totalThreadsParaGerenciamento; i++)
            {
                // The index passed to Start reaches WorkerThread as its object argument, which it
                // uses to find its own queue.
                _collThreadsWorker[i].ThreadPDrabevio.Start(i);
            }
            #endregion

            #region Inicia a time responsavel por checar se a peca nao esta mais online
            _controleTimeOutChaveDinamica = new Thread(ControleTimeOutChaveDinamica);
            _controleTimeOutChaveDinamica.IsBackground = true;
            _controleTimeOutChaveDinamica.Name = "thControleTimeOutChaveDinamica";
            _controleTimeOutChaveDinamica.Start();
            #endregion
        }

        /// <summary>
        ///  Gera mensagem para Client
        /// </summary>
        /// <param name="opCode">OpCode com 2 caracteres da mensagem a ser gerada por esse protocolo</param>
        /// <param name="mensagem">Mensagem que será acompanhada com Cabeçalho PTOL e opCode deste Controller</param>
        /// <returns>Retorna a mensagem gerada já com o array de bytes pronto para envio</returns>
        public byte[] GeraMensagem(string opCode, byte[] mensagem)
        {
            // Passes the two arguments to PTOLv3 in reverse order: message first, then opcode.
            return _gerenciadorOcupado.GeraMensagem(mensagem, opCode);
        }

        /// <summary>
        /// Interrompe a recepção de dados, limpa as colecões de handles e de threads utilizadas, finaliza os threads ativos no momento
        /// </summary>
        /// <param name="useAbort">Se true irá forçar um abort em cada Thread caso ela não tenha finalizado, caso false ele aguarda a thread terminar sua execução</param>
        public void Encerra(Boolean useAbort)
        {
            try
            {
                // Clearing the flag makes TrataDados drop new data and lets the worker and sweeper
                // loops end at their next check.
                _setAtivo(false);
                // Gives workers time to leave their loop; an idle worker sleeps 100 ms between
                // checks.
                Thread.Sleep(500);

                #region Limpa sessoes de handles
                _collHandlesAtivos.Clear();

                foreach (KeyValuePair<int, FilaThread> thd in _collThreadsWorker)
                {
                    // Each worker read its queue reference once at start, so a worker still
                    // running keeps reading its old queue; this only replaces the controller's
                    // references.
                    thd.Value.FilaParaTratar = new ConcurrentQueue<DadosRecebidos>();
                }

                // With useAbort false the workers are not waited on here; they end on their own
                // once they see Ativo false.
                if (useAbort)
                {
                    foreach (FilaThread thd in _collThreadsWorker.Values)
                    {
                        if (thd.ThreadPDrabevio.IsAlive)
                        {
                            thd.ThreadPDrabevio.Abort();
                        }
                    }
                }

                
                // After this the collections are set to null, so Dump returns an exception text
                // until Inicia runs again.
                _collThreadsWorker.Clear();

                _collHandlesAtivos = null;
                _collThreadsWorker = null;

                #endregion

            }
            catch (Exception ex)
            {
                EventOnErro(ex);
            }
        }

        /// <summary>
        /// Método anonimo executado em thread para eliminar clientes mortos da memoria heap
        /// </summary>
        private void ControleTimeOutChaveDinamica()
        {
            // One list reused on each pass and cleared at the start of every pass.
            List<int> removeIds = new List<int>();
            
            while (this.Ativo)
            {
                try
                {
                    removeIds.Clear();
                    // First pass only collects expired handles; removal happens in a separate pass
                    // below.
                    foreach (KeyValuePair<Int32, PTOLv3> p in _collHandlesAtivos)
                    {
                        // Expired when the time since the session's last frame reaches the
                        // configured minutes: with a timeout of 5, a session last heard 5.2
                        // minutes ago is dropped.
                        if (p.Value.swUltimoFrameRecebido.Elapsed.TotalMinutes >= this.Cfg.TimeOutParaConsiderarHandleInativoEmMinutos)
                        {//remove se esta sem trocar a chave dinamica mais do que o configurado
                            removeIds.Add(p.Key);
                        }
                    }

                    if (removeIds.Count > 0)
                    {
                        foreach (Int32 i in removeIds)
                        {
                            PTOLv3 s;
                            // A session is disposed only if this call actually removed it, so one
                            // removed by someone else is not disposed here.
                            if (_collHandlesAtivos.TryRemove(i, out s))
                            {
                                s.Dispose();
                            }

                            Int32 posicaoDoHandleNaThreadWorkers;
                            // Dropping the mapping means a returning handle gets a fresh
                            // round-robin worker and a new session.
                            _mapaHandleNumeroDaThreadWorker.TryRemove(i, out posicaoDoHandleNaThreadWorkers);
                        }
                    }
                    
                }
                catch (Exception e)
                {
                    EventOnErro(e);
                }
                // Sweeps repeat while Ativo is true, with 60000 passed as the wait between passes.
                MetodosShared.Wait(60000, ref _rodando);
            }
        }

        private void WorkerThread(Object numero)
        {
            PTOLv3 c;
            DadosRecebidos dados;
            // Looks up its queue once by its own index; this reference is kept for the whole loop.
            ConcurrentQueue<DadosRecebidos> myTableSplit = _collThreadsWorker[(Int32)numero].FilaParaTratar;
            while (this.Ativo)
			{
				try
				{
					// Only one block is taken per pass, and the sleep below runs after each one.
					if (!myTableSplit.IsEmpty)
					{
						if (myTableSplit.TryDequeue(out dados))
						{
							// Sessions are keyed by handle; because a handle is pinned to one
							// worker, only this thread creates the session for it.
							if (_collHandlesAtivos.TryGetValue(dados.HandleRemetente, out c))
							{
								// Only the address is refreshed on an existing session, so the
								// latest sender address is kept for a known handle.
								c.DadosCliente.IpRemetente = dados.IpRemetente;
							}
							else
							{
                                // First block from a handle, or the first since the sweeper
                                // dropped it: a new session is created and registered.
                                DadosCliente novoEndereco = new DadosCliente();

                                novoEndereco.HandleRemetente = dados.HandleRemetente;
                                novoEndereco.IpRemetente = dados.IpRemetente;

                                c = new PTOLv3(novoEndereco, this);
                                _collHandlesAtivos.TryAdd(dados.HandleRemetente, c);
                            }

                            // Parsing runs inside the try, so an exception from the session is
                            // reported through OnErroTratamentoProtocolo and the loop carries on
                            // with the next block.
                            c.TrataDados(dados.Dados);
                        }
                    }

                }
				catch (Exception ex)
				{
					EventOnErro(ex);
				}
				//verifica se o buffer está vazio de tempos em tempos
				if (myTableSplit.IsEmpty)
				{
					// Idle workers check the queue every 100 ms; while a backlog exists they pause
					// 1 ms between blocks.
					System.Threading.Thread.Sleep(100);
				}
				else
				{
					System.Threading.Thread.Sleep(1);
				}
            }
        }
		
        /// <summary>
        /// Wraps the exception in ErroEventArgs and raises OnErroTratamentoProtocolo; with no
        /// subscriber it does nothing.
        /// </summary>
        internal void EventOnErro(Exception Excecao)
        {
            if (this.OnErroTratamentoProtocoloHandler != null)
            {
                ErroEventArgs e = new ErroEventArgs(Excecao);
                this.OnErroTratamentoProtocoloHandler(this, e);
            }
        }

        /// <summary>
        /// Handlers work on the returned args object, so the caller reads the result from it after
        /// all handlers have run.
        /// </summary>
        internal CriptografiaEventArgs EventOnDescriptografa(byte[] vetor)
        {
            if (this.OnDescriptografaHandler != null)
            {
                CriptografiaEventArgs e = new CriptografiaEventArgs(vetor);
                this.OnDescriptografaHandler(this, e);
                // The same object given to the handlers is returned, carrying whatever they set on
                // it.
                return e;
            }

            // Null means nobody subscribed, so callers must treat null as no decryption handler.
            return null;
        }

        /// <summary>
        /// Same contract as EventOnDescriptografa, for outgoing data: the filled args, or null with
        /// no subscriber.
        /// </summary>
        internal CriptografiaEventArgs EventOnCriptografa(byte[] vetor)
        {
            if (this.OnCriptografaHandler != null)
            {
                CriptografiaEventArgs e = new CriptografiaEventArgs(vetor);
                this.OnCriptografaHandler(this, e);
                return e;
            }

            return null;
        }

        /// <summary>
        /// Forwards the session's args unchanged to OnMensagemPTOLValida subscribers; a no-op
        /// without them.
        /// </summary>
        internal void EventOnMensagemValida(DadosProntosEventArgs dados)
        {
            if (this.OnMensagemPTOLValida_Handler != null)
            {
                this.OnMensagemPTOLValida_Handler(this, dados);
            }
        }

        /// <summary>
        /// Raises OnErroCheckSum with the struct passed in; a no-op without subscribers.
        /// </summary>
        internal void EventOnErroCheckSum(ErroCheckSumEventArgs erroEventArgs)
        {
			if (this.OnErroCheckSumHandle != null)
			{
				this.OnErroCheckSumHandle(this, erroEventArgs);
			}
        }
    }
}
