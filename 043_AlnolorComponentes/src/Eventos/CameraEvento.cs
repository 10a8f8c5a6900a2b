using System;

namespace Alnolor.Componentes.Eventos
{
    /// <summary>
    /// Delegate para notificação de captura de imagem.
    /// </summary>
    /// <param name="sender">
    /// Objeto da classe Camera.
    /// </param>
    /// <param name="e">
    /// Evento da classe CameraEvento que contém a mensagem gerada.
    /// </param>
    public delegate void CapturaEventHandler(object sender, CameraEvento e);

    /// <summary>
    /// Classe que fornece a mensagem de um erro ocorrido na câmera.
    /// </summary>
    public class CameraErroEvento : EventArgs
    {
        /// <summary>
        /// Readonly, so the message is fixed once the event is created.
        /// </summary>
        private readonly string _mensagem;

        public CameraErroEvento(string mensagem)
        {
            _mensagem = mensagem;
        }

        /// <summary>
        /// Propriedade que captura a mensagem de erro enviada pelo evento.
        /// </summary>
        public string Mensagem
        {
            get { return _mensagem; }
        }
    }

    /// <summary>
    /// Classe que fornece dados para o Mostrador após uma imagem ser capturada.
    /// </summary>
    public class CameraEvento : EventArgs
    {
        private readonly string _mensagem;

        public CameraEvento(string mensagem)
        {
            _mensagem = mensagem;
        }

        /// <summary>
        /// Propriedade que captura a mensagem enviada pelo evento.
        /// </summary>
        public string Mensagem
        {
            get { return _mensagem; }
        }

    }

    /// <summary>
    /// Erro ocorrido durante a captura de vídeo.
    /// </summary>
    public class CapturaVideoErroEvento : CameraErroEvento
    {
        /// <summary>
        /// The constructor is internal, so only this assembly can raise this error.
        /// </summary>
        internal CapturaVideoErroEvento(string mensagem)
            : base(mensagem)
        {
        }
    }

    /// <summary>
    /// Erro ocorrido durante a criação do vídeo.
    /// </summary>
    public class CriacaoVideoErroEvento : CameraErroEvento
    {
        /// <summary>
        /// Internal constructor; only this assembly creates it.
        /// </summary>
        internal CriacaoVideoErroEvento(string mensagem)
            : base(mensagem)
        {
        }
    }
}
