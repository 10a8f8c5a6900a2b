/*
 * Talks to a field device through Periferico with a single protocol, ProtocoloMGRCampo. Incoming
 * data is forwarded to that protocol. Its checksum and maximum-attempt events both copy the packet
 * into DadosRecebidos and raise OnDadosProntos. SolicitaPesagemRemota sends the one-byte request.
 */
using System;


namespace Alnolor.Componentes
{
    public class BMGRCampo4000 : Periferico
    {
        #region VARIÁVEIS
        private byte[] _dadosRecebidos;        
        #endregion VARIÁVEIS

        #region EVENTOS
        /// <summary>
        /// Raised after DadosRecebidos holds the new packet; handlers should read it there, since
        /// the next packet replaces it.
        /// </summary>
        public event EventHandler OnDadosProntos;
        #endregion EVENTOS

        #region PROPRIEDADES

        public byte[] DadosRecebidos
        {
            get { return _dadosRecebidos; }
            set { _dadosRecebidos = value; }
        }
        #endregion PROPRIEDADES

        public BMGRCampo4000()
        {            
            CriarProtocoloCampoMGR();
        }

        private void EventoRecebidoPeriferico(object dispositivo, DadosProtocoloEventArgs eventArgs)
        {
            if (ProtocoloComunicacao != null)
            {
                ProtocoloComunicacao.TrataDados(eventArgs.Dado);
            }
        }
        private void CriarProtocoloCampoMGR()
        {
            AssociaFuncaoAoEventoOnDadosProntos(new DadosProtocoloEventHandler(EventoRecebidoPeriferico));

            this.ProtocoloComunicacao = new ProtocoloMGRCampo();

            ((ProtocoloMGRCampo)this.ProtocoloComunicacao).OnErroChecksum += new EventHandler(TrataEventosMGRCampo);
            ((ProtocoloMGRCampo)this.ProtocoloComunicacao).OnErroMaximoTentativas += new EventHandler(TrataEventosMGRCampo);
        }

        /// <summary>
        /// Both protocol events take this path, so subscribers cannot tell them apart. The whole
        /// packet is copied into a fresh array, leaving DadosRecebidos independent of the
        /// protocol's buffer.
        /// </summary>
        private void TrataEventosMGRCampo(object dispositivo, EventArgs eventArgs)
        {
            var pacoteCompleto = (dispositivo as ProtocoloMGRCampo).RecebePacoteCampo();

            DadosRecebidos = new byte[pacoteCompleto.Length];

            System.Buffer.BlockCopy(pacoteCompleto, 0, DadosRecebidos, 0, pacoteCompleto.Length);
            OnDadosProntos?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Sends the single byte 5 through the byte-array overload, the same request as in
        /// BMGR4000.
        /// </summary>
        public void SolicitaPesagemRemota()
        {
            byte[] pacoteSolicitaPesagemRmt = new byte[1];
            pacoteSolicitaPesagemRmt[0] = 5;

            EnviaMensagemPeriferico(pacoteSolicitaPesagemRmt, false, 1024);
        }

        #region ENUMs
        /// <summary>
        /// Modo de operação para comunicação com o MGR.
        /// </summary>
        public enum TipoComunicacaoEnum
        {
            ComunicacaoPadrao,
            ComunicacaoPesagemRemota
        }        

        #endregion ENUMs

    }
}
