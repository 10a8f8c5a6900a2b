/*
 * Event-argument wrapper holding one exception, set through the settable Excessao property;
 * nothing prevents that value from being null.
 */
using System;

namespace priralix.iot.cloud.prix.core
{
    public class Erro : EventArgs
    {
        private Exception excessao;

        public Erro(Exception excessao)
        {
            Excessao = excessao;
        }

        public Exception Excessao
        {
            get { return excessao; }
            set { excessao = value; }
        }
    }
}
