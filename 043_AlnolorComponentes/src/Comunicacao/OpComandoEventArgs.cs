using System;

namespace Alnolor.Componentes.Comunicacao
{
    /// <summary>
    /// Argumento para o evento que informa se ocorreu a confirmação da execução do comando
    /// </summary>
    public class OpComandoEventArgs : EventArgs
    {
        private byte _opComando;

        /// <summary>
        /// Carries only the command byte whose execution was confirmed, so handlers can match it to
        /// the command they sent.
        /// </summary>
        public OpComandoEventArgs(byte opComando)
        {
            OpComando = opComando;
        }

        public byte OpComando
        {
            get
            {
                return _opComando;
            }

            set
            {
                _opComando = value;
            }
        }
    }
}
