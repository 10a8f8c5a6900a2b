/*
 * Queues log records and writes them from a single background thread, each one through
 * GeraLogSolicitado to the static Logger. AdicionaNaFila enqueues a record and starts the worker
 * if none is running. The worker drains the queue until it is empty or Pausada is set, then clears
 * its running flag under the lock and restarts itself if records arrived meanwhile. One static
 * instance, created by reflection in ObtemObjeto, serves every subclass. The same lock object
 * guards both that creation and the running flag.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Alnolor.Componentes.Logger
{
    public abstract class AlnolorLogAssincrono
    {
        /// <summary>
        /// Any thread may add to this queue; only the worker thread removes from it.
        /// </summary>
        private readonly ConcurrentQueue<LogAppAbstrato> FilaLogAbstrato = new ConcurrentQueue<LogAppAbstrato>();
        /// <summary>
        /// True from the moment a worker is being started until it finishes draining. It is set and
        /// cleared only while holding lockt, so at most one worker exists at a time.
        /// </summary>
        private bool ThreadInciada = false;
        private Thread ThreadExecutora;
        
        protected AlnolorLogAssincrono()
        {

        }
        
        /// <summary>
        /// When true, the worker stops after its current record and queued records stay put. Once
        /// it is cleared, Reinicializa or the next AdicionaNaFila resumes draining.
        /// </summary>
        private bool _Pausada = false;
        public bool Pausada
        {
            get
            {
                return _Pausada;
            }
            set
            {
                _Pausada = value;
            }
        }
       
        private static AlnolorLogAssincrono LoggerController;
        private static readonly object lockt = new object();
        protected static AlnolorLogAssincrono ObtemObjeto<T>() where T : AlnolorLogAssincrono
        {
            lock (lockt)
            {
                if (AlnolorLogAssincrono.LoggerController == null)
                {
                    Type tipoobj = typeof(T);
                    // Creates T through its own assembly by full type name, so T needs a public
                    // parameterless constructor.
                    AlnolorLogAssincrono controller = (AlnolorLogAssincrono)(T)tipoobj.Assembly.CreateInstance(tipoobj.FullName);
                    controller.Pausada = false;
                    AlnolorLogAssincrono.LoggerController = controller;
                }
            }

            return AlnolorLogAssincrono.LoggerController;
        }
        
        /// <summary>
        /// Any exception from enqueuing or from starting the worker is swallowed, so logging never
        /// throws into the caller.
        /// </summary>
        public void AdicionaNaFila(LogAppAbstrato log)
        {
            try
            {
                FilaLogAbstrato.Enqueue(log);
                IniciaThread();
            }
            catch
            { }
        }

        private void IniciaThread()
        {
            lock (lockt)
            {
                try
                {
                    // The check and the set happen together under the lock. If Start throws, the
                    // catch resets the flag so a later call can try again.
                    if (ThreadInciada == false)
                    {
                        ThreadInciada = true;
                        ThreadExecutora = new Thread(new ThreadStart(ThreadLog));
                        ThreadExecutora.Name = "AlnolorLogAssincrono - Thread operando a fila de mensagens";
                        // A background thread does not keep the process alive, so records still
                        // queued at exit are not written.
                        ThreadExecutora.IsBackground = true;
                        ThreadExecutora.Start();
                    }
                }
                catch
                {
                    ThreadInciada = false;
                }
            }
        }

        public void Reinicializa()
        {
            // Restarts draining after Pausada has been cleared; it does nothing if a worker is
            // already running.
            IniciaThread();
        }

        /// <summary>
        /// Chooses the Logger call by runtime type. Any other LogAppAbstrato type is silently
        /// ignored.
        /// </summary>
        protected virtual void GeraLogSolicitado(LogAppAbstrato log)
        {
            if (log is AlnolorLogBase)
            {
                AlnolorLogBase logBase = (AlnolorLogBase)log;

                if (logBase.Excecao == null)
                {
                    Logger.GeraLog(logBase.Mensagem, logBase.Categoria, null, logBase.Metodo, null, null);
                }
                else
                {
                    Logger.GeraLog(logBase.Categoria, logBase.Excecao, logBase.Classe, logBase.Metodo, null, string.Empty);
                }
            }
            else
            {
                // Se for do tipo LogAPP (entidade)

                if (log is LogAplicacaoEntidade)
                {
                    LogAplicacaoEntidade logBase = (LogAplicacaoEntidade)log;

                    // The entity's integer category is cast to CategoriaLogAplicacao before being
                    // passed to Logger.GeraLog.
                    Logger.GeraLog(logBase.InfoLog,
                                    (CategoriaLogAplicacao)logBase.Categoria,
                                    logBase.Periferico,
                                    logBase.Referencia,
                                    logBase.Usuario,
                                    null);
                }
            }
        }

        public void ThreadLog()
        {
            // Both conditions are rechecked on every pass, so setting Pausada stops the loop
            // between records.
            while (FilaLogAbstrato.Count > 0 && !Pausada)
            {
                LogAppAbstrato logSolicitado;

                if (FilaLogAbstrato.TryDequeue(out logSolicitado))
                {
                    GeraLogSolicitado(logSolicitado);
                }
            }

            lock (lockt)
            {
                ThreadInciada = false;
            }

            // A record enqueued after the loop's last check may have found the flag still set, so
            // its IniciaThread did nothing. Without this recheck it would wait for the next
            // AdicionaNaFila.
            if (FilaLogAbstrato.Count > 0 && !Pausada)
            {
                IniciaThread();
            }
        }
    }
}
