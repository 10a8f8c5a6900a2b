/*
 * Holds the text of a debug message and a DateTime; nothing in this class sets the time, so an
 * unset one reads DateTime.MinValue.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.RedeFast_Handlers
{
    public class DebugMessage
    {
        public DebugMessage()
        {
        }        

        string tq;
        public string Mensagem
        {
            get { return this.tq; }
            set { this.tq = value; }
        }

        DateTime tr;
        public DateTime DataMensagem
        {
            get { return this.tr; }
            set { this.tr = value; }
        }
    }
}
