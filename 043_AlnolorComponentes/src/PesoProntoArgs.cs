/*
 * Event-argument type whose only payload is a settable DadosDePesagem weighing record.
 */
using System;

namespace Alnolor.Componentes
{
    [System.ComponentModel.DesignerCategory("Code")]
    public class PesoProntoArgs : EventArgs
    {
        public PesoProntoArgs()
        {
        }

        public DadosDePesagem dados { get; set; }
    }
}
