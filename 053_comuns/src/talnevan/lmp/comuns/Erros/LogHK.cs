/*
 * Sends messages to the Windows Application event log under the LMPService source from a
 * background thread. GravaLog queues the entry and starts a worker unless one is running. The
 * worker drains the queue, clears its running flag under the lock and checks the queue once more,
 * starting a new worker if entries arrived in between. Objeto hands out a lazily created shared
 * instance.
 */
using System;
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Threading;

namespace talnevan.lmp.comuns.Erros
{
    /// <summary>Registro de log no EventLogger.
    /// 
    /// </summary>
    public class LogHK
    {
        private readonly ConcurrentQueue<LogEntryInfo> _filaLog = new ConcurrentQueue<LogEntryInfo>();
        /// <summary>
        /// This flag is set and cleared only inside _travaThreadLog, so IniciaThreadLog starts at
        /// most one worker at a time.
        /// </summary>
        private bool _ThreadLogAtiva;
        private Thread _ThreadLog;
        /// <summary>
        /// While this is true the worker stops draining and entries stay queued. A later worker
        /// writes them once it is false again and GravaLog or Reinicializa is called.
        /// </summary>
        private bool _pausada;
        private static LogHK _LogHK;
        private readonly object _travaThreadLog = new object();

        /// <summary>Construtor
        /// 
        /// </summary>
        public LogHK()
        {
        }
        public bool Pausada
        {
            get { return _pausada; }
            set { _pausada = value; }
        }
        public static LogHK Objeto
        {
            get
            {
                if (_LogHK == null)
                {
                    _LogHK = new LogHK();
                    _LogHK.Pausada = false;
                }
                return _LogHK;
            }
        }

        public void Reinicializa()
        {
            IniciaThreadLog();
        }

        private void IniciaThreadLog()
        {
            lock (_travaThreadLog)
            {
                if (!_ThreadLogAtiva)
                {
                    _ThreadLogAtiva = true;

                    _ThreadLog = new Thread(new ThreadStart(ThreadLog));
                    _ThreadLog.Name = "Comuns - LogHK";
                    _ThreadLog.IsBackground = true;
                    _ThreadLog.Start();
                }
            }
        }

        public void ThreadLog()
        {
            while (_filaLog.Count != 0 && !Pausada)
            {
                LogEntryInfo log = null;

                if (_filaLog.TryDequeue(out log))
                {
                    try
                    {
                        //Sobe o log somente se for Windows.
                        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                        {
                            using (EventLog logApp = new EventLog(Constantes.NOME_LOG))
                            {
                                // The instance id is the log's current entry count, and the
                                // category is 0.
                                EventInstance evInst = new EventInstance(
                                    logApp.Entries.Count, 0, log.GetLevel());

                                logApp.Source = Constantes.NOME_SOURCE_LOG;

                                //Verifica se a origem de eventos já foi criada
                                if (!EventLog.SourceExists(Constantes.NOME_SOURCE_LOG))
                                {
                                    // Creating an event source usually needs administrator rights.
                                    // Any exception here is swallowed by the catch below, and that
                                    // entry is lost.
                                    EventLog.CreateEventSource(Constantes.NOME_SOURCE_LOG,
                                        Constantes.NOME_LOG);
                                }

                                logApp.WriteEvent(evInst, new object[] { log.GetMessage() });
                            }
                        }
                    }
                    catch
                    {
                        //ignora erro(s)
                    }
                }
            }
            // A message queued after the loop ended but before this flag is cleared would see the
            // worker as active and start none; the recheck below picks it up.
            lock (_travaThreadLog)
            {
                _ThreadLogAtiva = false;
            }
            if (_filaLog.Count != 0 && !Pausada)
            {
                IniciaThreadLog();
            }
        }

        /// <summary>
        /// Without a level, entries are logged as errors.
        /// </summary>
        public void GravaLog(string mensagem)
        {
            GravaLog(mensagem, EventLogEntryType.Error);
        }

        public void GravaLog(string mensagem, EventLogEntryType tipoMensagemLog)
        {
            LogEntryInfo log = new LogEntryInfo();
            log.SetMessage(mensagem);
            log.SetLevel(tipoMensagemLog);
            _filaLog.Enqueue(log);

            IniciaThreadLog();
        }
    }
}
