/*
 * Holds one received TCP message: its bytes, the socket id and the source IP and port, all as
 * plain settable properties.
 */
using System;

namespace Alnolor.Componentes.WiFi
{
    public class DadosMsgTCPRecebida : ICloneable
    {
        #region Construtores
        public DadosMsgTCPRecebida()
        {
        }
        #endregion

        #region Atributos
        private byte[] mensagem;

        private int socketId;

        private string ip;

        private int porta;
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Mensagem recebida 
        /// </summary>
        public byte[] Dados { get => mensagem; set => mensagem = value; }

        /// <summary>
        /// Socket onde veio a mensagem 
        /// </summary>
        public int SocketId { get => socketId; set => socketId = value; }

        /// <summary>
        /// IP de origem
        /// </summary>
        public string IP { get => ip; set => ip = value; }

        /// <summary>
        /// Porta de origem
        /// </summary>
        public int Porta { get => porta; set => porta = value; }

        /// <summary>
        /// MemberwiseClone copies the scalar fields and the string reference; Dados is then
        /// replaced with a new array of the same bytes, so the clone does not share the buffer.
        /// Dados must not be null, since its Length is read.
        /// </summary>
        public object Clone()
        {
            var temp = this.MemberwiseClone();
            (temp as DadosMsgTCPRecebida).Dados = new byte[this.Dados.Length];
            Array.Copy(this.Dados, (temp as DadosMsgTCPRecebida).Dados, this.Dados.Length);
            return temp;
        }
        #endregion
    }
}
