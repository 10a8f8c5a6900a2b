/*
 * Event data that carries a script as an array of lines. The constructor stores the caller's array
 * reference, and the Script setter can later replace it.
 */
using System;

namespace Alnolor.Componentes.Eventos
{
    /// <summary>
    /// Delagate e argumnetos do evento 
    /// </summary>
    public delegate void ArquivoScriptEventHandler(object sender, ArquivoScriptEvento script);

    public class ArquivoScriptEvento : EventArgs
    {
        private String[] _script;

        public ArquivoScriptEvento(String[] script)
        {
            Script = script;
        }

        public String[] Script
        {
            get { return _script; }
            set { _script = value; }
        }

    }
}
