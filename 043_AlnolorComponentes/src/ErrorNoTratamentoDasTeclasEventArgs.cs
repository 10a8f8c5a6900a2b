using System;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Delegate para informar quando ocorrer erro no tratamento das teclas.
    /// </summary>
    /// <param name="sender">
    /// Quem chamou este evento.
    /// </param>
    /// <param name="e">
    /// Argumento do erro gerado.
    /// </param>
    public delegate void ErrorNoTratamentoDasTeclasEventHandler(object sender, ErroNoTratamentoDasTeclasEventArgs e);
    /// <summary>
    /// Gerenciador de eventos para o Delegate ErrorNoTratamentoDasTeclasEventHandler.
    /// </summary>
    public struct ErroNoTratamentoDasTeclasEventArgs
    {
        /// <summary>
        /// This is a struct, so a handler that changes these fields changes only its own copy, and
        /// the sender never sees it.
        /// </summary>
        private byte _tecla;
        /// <summary>
        /// Holds whatever integer the raiser puts here; no range is enforced.
        /// </summary>
        private int _momento;
        /// <summary>
        /// May be null when no exception was caught.
        /// </summary>
        private Exception _e;

        /// <summary>
        /// Variavel que retorna a tecla para tratamento em registros e remoções de registros em tecladosda balança.
        /// </summary>
        public byte Tecla
        {
            get
            {
                return this._tecla;
            }
            set
            {
                this._tecla = value;
            }
        }

        /// <summary>
        /// Variavel que retorna inteiro para tratamento em registros e remoções de registros em tecladosda balança.
        /// </summary>
        public int Momento
        {
            get
            {
                return this._momento;
            }
            set
            {
                this._momento = value;
            }
        }

        /// <summary>
        /// Variavel que retorna erro para tratamento em registros e remoções de registros em tecladosda balança.
        /// </summary>
        public Exception E
        {
            get
            {
                return this._e;
            }
            set
            {
                this._e = value;
            }
        }

    }
}
