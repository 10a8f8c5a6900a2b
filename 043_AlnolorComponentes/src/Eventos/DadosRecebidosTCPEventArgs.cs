using System;


namespace Alnolor.Componentes.Eventos
{
    /// <summary>
    /// Manipulador de evento para receber os dados do <see cref="ClienteTCP"/> .
    /// </summary>
    /// <param name="sender">
    /// Quem chamou este evento.
    /// </param>
    /// <param name="e">
    /// Gerenciador de eventos da pesagem.
    /// </param>
    public delegate void DadosRecebidosTCPEventHandler(object sender, DadosRecebidosTCPEvento e);

    /// <summary>
    /// Classe que <see cref="DadosRecebidosTCPEvento"/>.
    /// </summary>
    public class DadosRecebidosTCPEvento : EventArgs
    {

        #region Variaveis

        /// <summary>
        /// All fields start null or zero until the sender fills them.
        /// </summary>
        private string _IP;
        private int _Handle;
        private byte[] _Dado;
        private int _Porta;
        private DadosProtocoloEventArgs _dadosProtocolo;



        #endregion

        #region Construtores

        public DadosRecebidosTCPEvento()
        {

        }
        #endregion

        #region Propriedades
        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }

        public int Handle
        {
            get { return _Handle; }
            set { _Handle = value; }
        }

        /// <summary>
        /// Holds the received array by reference, not a copy.
        /// </summary>
        public byte[] Dados
        {
            get { return _Dado; }
            set { _Dado = value; }
        }

        public int Porta
        {
            get { return _Porta; }
            set { _Porta = value; }
        }

        public DadosProtocoloEventArgs DadosProtocolo
        {
            get { return _dadosProtocolo; }
            set { _dadosProtocolo = value; }
        }

        #endregion
    }
}
