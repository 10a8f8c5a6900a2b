using System.Diagnostics;

namespace talnevan.lmp.comuns.Erros
{
    /// <summary>
    /// Carries one message and the event log entry type to record it under.
    /// </summary>
    internal class LogVO
    {
        /// <summary>
        /// Mensagem a ser gravada no log
        /// </summary>
        public string Mensagem { get; set; }

        /// <summary>
        /// Tipo de evento a ser gravado
        /// </summary>
        public EventLogEntryType Evento { get; set; }
    }
}
