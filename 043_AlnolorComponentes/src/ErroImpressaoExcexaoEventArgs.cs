using System;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Delegate para informar quando ocorrer uma exceção na impressora.
    /// </summary>
    /// <param name="sender">
    /// Quem chamou este evento.
    /// </param>
    /// <param name="e">
    /// Tipo do erro e a excessão gerada.
    /// </param>
    public delegate void ErroImpressoraExcecaoEventHandler(object sender, ErroImpressaoExcexaoEventArgs e);
    /// <summary>
    /// Classe que guarda as informações de erro da impressora via protocolo serial.
    /// </summary>
    public class ErroImpressaoExcexaoEventArgs : EventArgs
    {
        /// <summary>
        /// Defaults to the first TipoErroProtocolo value.
        /// </summary>
        private TipoErroProtocolo _tipoErro;
        /// <summary>
        /// Null when no exception caused the error.
        /// </summary>
        private Exception _excecaoGerada;

        /// <summary>
        /// Construtor da classe ErroImpressaoExcexaoEventArgs.
        /// </summary>
        public ErroImpressaoExcexaoEventArgs()
        {
        }

        /// <summary>
        /// Guarda referencia do tipo do erro gerado.
        /// </summary>
        public TipoErroProtocolo tipoErro
        {
            get
            {
                return this._tipoErro;
            }
            set
            {
                this._tipoErro = value;
            }
        }

        /// <summary>
        /// Guarda a localização da excessão que foi gerada.
        /// </summary>
        public Exception ExcecaoGerada
        {
            get
            {
                return this._excecaoGerada;
            }
            set
            {
                this._excecaoGerada = value;
            }
        }
    }
}
