using System;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Guarda o tipo do erro gerado no Tecaldo Musical.
    /// </summary>
    public delegate void ErroTeclaMusicalUnitecEventHandler(object sender, ErroTeclaMusicalUnitecEventArgs e);
    /// <summary>
    /// Gerenciador de eventos do Teclado Musical.
    /// </summary>
    public struct ErroTeclaMusicalUnitecEventArgs
    {
        /// <summary>
        /// A value-type copy; changes made by a handler are not seen by the sender.
        /// </summary>
        private TipoErroProtocolo _TipoErro;
        private Exception _ExcecaoGerada;

        /// <summary>
        /// Inicializará o TipoErro da classe.
        /// </summary>
        public TipoErroProtocolo TipoErro
        {
            get
            {
                return this._TipoErro;
            }
            set
            {
                this._TipoErro = value;
            }
        }

        /// <summary>
        /// Inicializará a ExcexaoGerada da classe.
        /// </summary>
        public Exception ExcecaoGerada
        {
            get
            {
                return this._ExcecaoGerada;
            }
            set
            {
                this._ExcecaoGerada = value;
            }
        }
    }
}
