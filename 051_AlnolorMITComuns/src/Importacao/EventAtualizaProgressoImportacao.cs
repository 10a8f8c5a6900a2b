/*
 * Event data for import progress updates: a numeric progress value, a message and a LogErro flag.
 */
using System;

namespace Alnolor.MIT.Comuns.Importacao
{
    public class EventAtualizaProgressoImportacao : EventArgs
    {
        public int ProgressValue { get; set; }
        public string Mensagem { get; set; }
        public bool LogErro { get; set; }
    }
}
