using System;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Delegate usado quando acontece algum erro no Protoco de comunicação serial/tcp-ip.
    /// Erros comuns:
    /// * PesoProtocoloInvalido
    /// * TimeoutTransmissao
    /// * IterruptedException.
    /// </summary>
    /// <param name="sender">
    /// Quem chamou este evento.
    /// </param>
    /// <param name=" e">
    /// Argumento do evento. Tipo do erro gerado.
    /// </param>
    public delegate void ErroProtocoloEventHandler(object sender, ErroProtocoloEventArgs e);
    /// <summary>
    /// Gerenciador de eventos do protocolo de Comunicação Serial.
    /// </summary>
    public struct ErroProtocoloEventArgs
    {
        /// <summary>
        /// This is a struct passed by value, so changes made inside a handler do not reach the
        /// sender or other handlers.
        /// </summary>
        private TipoErroProtocolo _TipoErro;
        private Exception _ExcecaoGerada;

        /// <summary>
        /// Variavel que guarda o tipo de Erro no protocolo de comunicação;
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
        /// Variavel que guarda a Exceçao Gerada também no protocolo de comunicação;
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
