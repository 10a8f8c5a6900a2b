using System;

namespace Alnolor.MGV7.Comunicacao.Handlers
{
    /// <summary>
    /// Classe de dados que armazena as informações de Debug para serem exibidas aos usuários.
    /// </summary>
    public class DebugMessage
    {
        /// <summary>
        /// Mensagem de Debug Recebida/Enviada
        /// </summary>
        private string mensagem;

        /// <summary>
        /// Data que a mensagem foi recebida/enviada
        /// </summary>
        private DateTime dataMensagem;

        /// <summary>
        /// Both fields stay at their defaults (null text, DateTime.MinValue) until the caller sets
        /// them.
        /// </summary>
        public DebugMessage() { }

        public string Mensagem
        {
            get { return mensagem; }
            set { mensagem = value; }
        }

        public DateTime DataMensagem
        {
            get { return dataMensagem; }
            set { dataMensagem = value; }
        }
    }
}
