using System;
using System.Management;
using System.ServiceProcess;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio;

namespace Alnolor.MGV6.Formularios.Controles.ContingenciaDeRede
{
    /// <summary>
    /// Parâmetros usados do evento de exibição de mensagem de comunicação com/sem sucesso
    /// </summary>
    public class MensagemComunicacaoEventArgs : EventArgs
    {
        #region Fields

        /// <summary>
        /// Set only by the constructor; with no setter, every handler of the event sees the same
        /// message.
        /// </summary>
        private string _mensagem;

        #endregion

        #region Properties

        /// <summary>
        /// Mensagem a ser exibida
        /// </summary>
        public string Mensagem
        {
            get { return _mensagem; }
        }

        #endregion

        #region Construtores

        public MensagemComunicacaoEventArgs(string mensagem)
        {
            _mensagem = mensagem;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Internal shortcut that gives the same result as calling the public constructor.
        /// </summary>
        internal static MensagemComunicacaoEventArgs Cria(string mensagem)
        {
            return new MensagemComunicacaoEventArgs(mensagem);
        }
        #endregion
    }
}
