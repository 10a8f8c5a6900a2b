/*
 * Event arguments pairing socket information with the received message; both are settable
 * properties and stay null until the raiser fills them.
 */
using System;

namespace Alnolor.Componentes.WiFi
{
    public class DadosRecebidosTCP : EventArgs
    {
        #region Construtores
        public DadosRecebidosTCP()
        {
        }
        #endregion

        #region Atributos
        private InfoSocketTCP dadosSocket;

        private DadosMsgTCPRecebida msgRecebida;
        #endregion

        #region Metodos Publicos

        public InfoSocketTCP DadosSocket { get => dadosSocket; set => dadosSocket = value; }

        public DadosMsgTCPRecebida MsgRecebida { get => msgRecebida; set => msgRecebida = value; }
        #endregion
    }
}
