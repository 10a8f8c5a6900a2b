/*
 * Base class for byte-stream protocol parsers that handles received chunks on a background thread.
 * TrataDados enqueues each chunk and, under locker, starts a worker when none is alive. The
 * worker, TrataMensagem, drains the queue and feeds every byte to the maquina delegate, which this
 * class never assigns. Any failure is stored in ExcecaoProtocolo and reported through
 * OnErroTratamentoProtocolo. The worker either exits once the queue is empty, when
 * FinalizaThreadQuandoFilaZerar is set, or polls every 10 ms until PararTratamento sets the stop
 * flag. Dispose stops the worker and clears the queue and the buffer.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Threading;
namespace Alnolor.Componentes
{
    public class Protocolo : Component, IDisposable
    {
        private bool _disposed = false;
        /// <summary>
        /// Defaults to true; the parameterless constructor allocates msgRec whatever this value is.
        /// </summary>
        private bool _utilizaArrayParaTratamento = true;
        public bool UtilizaArrayParaTratamento
        {
            get
            {
                return this._utilizaArrayParaTratamento;
            }
            set
            {
                this._utilizaArrayParaTratamento = value;
            }
        }
        /// <summary>
        /// Serialises starting a worker in TrataDados against the worker's decision to exit, and
        /// also guards the GeraMensagem copies.
        /// </summary>
        protected object locker = new object();
        /// <summary>
        /// Chunks waiting for the worker, in arrival order; Dispose empties it and sets it to null.
        /// </summary>
        private ConcurrentQueue<byte[]> MsgDados = new ConcurrentQueue<byte[]>();
        /// <summary>
        /// Starts empty; the constructors or TrataDados replace it with a buffer of
        /// MAX_BUFFER_COMMUNICATION_SIZE bytes when array handling is on.
        /// </summary>
        protected byte[] msgRec = new byte[0];
        public event EventHandler OnErroTratamentoProtocolo;
        public Exception ExcecaoProtocolo { get; set; }
        private string _remetente;
        public string Remetente
        {
            get
            {
                return this._remetente;
            }
            set
            {
                this._remetente = value;
            }
        }
        private int _handleRemetente;
        public int HandleRemetente
        {
            get
            {
                return this._handleRemetente;
            }
            set
            {
                this._handleRemetente = value;
            }
        }
        public bool IgnoraErroDeAbortDaThread { get; set; }
        public bool FinalizaThreadQuandoFilaZerar { get; set; }
        /// <summary>
        /// The current worker, or null when none has been started or the last one exited on an
        /// empty queue.
        /// </summary>
        private Thread _thread;
        protected int bytesMsgRec;
        protected FuncaoMaquinaEstado maquina;

        
        /// <summary>
        /// Set by PararTratamento and by a worker exiting on an empty queue; cleared just before a
        /// new worker starts.
        /// </summary>
        private bool _stopThread;
        private void TrataMensagem()
        {
            try
            {
                this.ExcecaoProtocolo = null;
                while (!this._stopThread)
                {
                    while (!this._stopThread && MsgDados != null && MsgDados.Count != 0)
                    {
                        if (MsgDados.TryDequeue(out var dados))
                        {
                            try
                            {
                                // Bytes go to maquina one at a time, and the stop flag is checked
                                // between them, so a stop can leave the rest of a chunk
                                // unprocessed.
                                for (int i = 0; !this._stopThread && i < dados.Length; i++)
                                    this.maquina(dados[i]);
                            }
                            catch (Exception ex)
                            {
                                if (ex is ThreadAbortException)
                                {
                                    if (!IgnoraErroDeAbortDaThread)
                                        GeraErroTratamentoProtocolo(ex);
                                }
                                else
                                {
                                    GeraErroTratamentoProtocolo(ex);
                                }
                            }
                        }
                        else
                        {
                            // Count was nonzero a moment earlier, so this branch means another
                            // thread, such as Dispose draining the queue, emptied it first; it is
                            // still reported as an error.
                            GeraErroTratamentoProtocolo(new Exception("Todas as mensagens foram processadas"));
                        }
                    }
                    if (FinalizaThreadQuandoFilaZerar)
                    {
                        // The empty check and clearing _thread happen under the same lock
                        // TrataDados enqueues under, so a chunk added concurrently either stops
                        // this exit or sees _thread null and starts a new worker.
                        lock (locker)
                        {
                            if (MsgDados == null || MsgDados.Count == 0)
                            {
                                this._stopThread = true;
                                this._thread = null;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Without exit-on-empty, the worker polls every 10 ms until the stop flag
                        // is set.
                        Thread.Sleep(10);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is ThreadAbortException)
                {
                    if (!IgnoraErroDeAbortDaThread)
                        GeraErroTratamentoProtocolo(ex);
                }
                else
                {
                    GeraErroTratamentoProtocolo(ex);
                }
            }
        }

        /// <summary>
        /// The event runs on the calling thread, which is usually the worker.
        /// </summary>
        protected void GeraErroTratamentoProtocolo(Exception exception)
        {
            this.ExcecaoProtocolo = exception;
            if (OnErroTratamentoProtocolo != null)
                OnErroTratamentoProtocolo(this, new EventArgs());
        }
        /// <summary>
        /// Subscribed in TrataDados when a worker starts, so disposing the component stops the
        /// worker.
        /// </summary>
        private void Periferico_Disposed(object Sender, EventArgs e)
        {
            this.PararTratamento();
        }

        public Protocolo()
        {
            this.msgRec = new byte[StaticSettings.MAX_BUFFER_COMMUNICATION_SIZE];
        }
        public Protocolo(bool utilizaArrayParaTratamento)
        {
            this._utilizaArrayParaTratamento = utilizaArrayParaTratamento;
            // With false, msgRec stays a zero-length array until array handling is turned on and
            // TrataDados allocates it.
            if (this._utilizaArrayParaTratamento)
            {
                this.msgRec = new byte[StaticSettings.MAX_BUFFER_COMMUNICATION_SIZE];
            }
        }

        public virtual int TrataDados(byte[] Dados)
        {
            // Lazily allocates the buffer when UtilizaArrayParaTratamento was turned on after
            // construction.
            if (this.UtilizaArrayParaTratamento && this.msgRec.Length == 0)
            {
                this.msgRec = new byte[StaticSettings.MAX_BUFFER_COMMUNICATION_SIZE];
            }
            int r = 0;
            try
            {
                Thread anterior = this._thread;
                // Join has no timeout here, so this call blocks until a stopping worker really
                // ends.
                if (anterior != null && this._stopThread)
                    anterior.Join();
                lock (locker)
                {
                    MsgDados.Enqueue(Dados);
                    // A dead or missing worker is replaced, and the stop flag is reset so the new
                    // TrataMensagem loop runs.
                    if (this._thread == null || !this._thread.IsAlive)
                    {
                        this._thread = new Thread(new ThreadStart(this.TrataMensagem));
                        this._thread.IsBackground = true;
                        this._thread.Name = string.Format("Thread Protocolo Peso - {0}", this.Remetente);
                        this._stopThread = false;
                        _thread.Start();
                        // Removing before adding keeps exactly one Disposed subscription across
                        // worker restarts.
                        this.Disposed -= Periferico_Disposed;
                        this.Disposed += Periferico_Disposed;
                    }
                }
                // Returns the length of the chunk queued, not the number of bytes parsed; it
                // returns 0 when queuing failed.
                r = Dados.Length;
            }
            catch (Exception e)
            {
                this.ExcecaoProtocolo = e;
                if (OnErroTratamentoProtocolo != null)
                    OnErroTratamentoProtocolo(this, new EventArgs());
            }
            return r;
        }
        public int TrataDados(byte[] Dados, string EndRemetente)
        {
            this.Remetente = EndRemetente;
            return this.TrataDados(Dados);
        }

        /// <summary>
        /// The base version returns the same array reference unchanged.
        /// </summary>
        public virtual int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
        {
            lock (locker)
            {
                Retorno = Mensagem;
                return Retorno.Length;
            }
        }

        /// <summary>
        /// Copies the first QtdBytes bytes; Array.Copy throws ArgumentException if QtdBytes exceeds
        /// Mensagem's length.
        /// </summary>
        public virtual byte[] GeraMensagem(byte[] Mensagem, int QtdBytes)
        {
            lock (locker)
            {
                Byte[] resultado = new byte[QtdBytes];
                Array.Copy(Mensagem, resultado, QtdBytes);
                return resultado;
            }
        }

        /// <summary>
        /// Finaliza tratamento de dados
        /// </summary>
        public void PararTratamento(bool forcaAbort = true, bool forcaJoin = true)
        {
            // The flag is set first so that both worker loops and the per-byte loop stop at their
            // next check.
            this._stopThread = true;
            if (_thread != null)
            {
                if (forcaJoin)
                {
                    // Waits at most 100 ms for the worker to finish.
                    if (!this._thread.Join(100))//Tenta agurardar o termino
                    {
                        if (forcaAbort && StaticSettings.USE_THREAD_ABORT)//Caso passe o tempo 
                            this._thread.Abort();//Forca o termino da Thread
                    }
                }
                // Cleared only once the thread has ended; a later TrataDados waits for a stopping
                // worker before starting a new one.
                if (this._thread != null && !this._thread.IsAlive)
                    this._thread = null;
            }
        }

        ~Protocolo()
        {
            // Finalizer calls Dispose(false)
            Dispose(false);
        }
        public new void Dispose()
        {
            Dispose(true);
            // Única chamada permitida para o GC.
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// From the finalizer (disposing false) the worker is not stopped, but the event, queue and
        /// buffer are still cleared; any exception here is swallowed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Deve ser chamada para todas as classes descendentes.
            // Deve ser chamada somente uma vez.
            if (_disposed)
            {
                return;
            }
            try
            {
                if (disposing)
                {
                    // Libera todos os recursos (exceto memória) que 
                    // esta classe possui.
                    PararTratamento();
                }
                _disposed = true;
                // Dropping the event keeps a worker that is still running from calling subscribers
                // after disposal.
                OnErroTratamentoProtocolo = null;
                if (MsgDados != null)
                {
                    while (MsgDados.TryDequeue(out var result)) ;
                    MsgDados = null;
                }
                
                this.msgRec = null;
                base.Dispose(disposing);
            }
            catch
            {
                //Força Falha quando a Thread é Killed!!!
            }
        }
    }
}
