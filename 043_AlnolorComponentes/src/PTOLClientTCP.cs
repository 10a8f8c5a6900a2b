/*
 * Joins a TCP client to a PTOL instance. Bytes arriving through OnChegadaDadosTCP are passed to
 * PTOL.TrataDados, and each valid frame the protocol reports is raised again as OnDadosValidos.
 * Envia frames outgoing data with PTOL.GeraMensagem before sending it.
 */
using System;
using System.Net.Sockets;


namespace Alnolor.Componentes
{
    public class PTOLClientTCP : TCPClientAlnolor
    {
        // necessidade de fazer algumas coisas especiais aqui... criar o protocolo;
        PTOL _ptol;
        /// <summary>
        /// Removing each handler before adding it keeps exactly one subscription.
        /// </summary>
        public PTOLClientTCP()
        {
            if (this.PTOL == null)
            {
                this.PTOL = new PTOL();
                this.PTOL.OnMensagemPTOLValida -= NaMensagemPTOLValida;
                this.PTOL.OnMensagemPTOLValida += NaMensagemPTOLValida;
            }

            this.OnChegadaDadosTCP -= NaChegadaDadosTCP;
            this.OnChegadaDadosTCP += NaChegadaDadosTCP;
        }
        

        public event DadosProntosPTOLEventHandler OnDadosValidos;

        /// <summary>
        /// Stops the PTOL processing before the base closes the connection.
        /// </summary>
        public override bool Fecha()
        {
            if (this.PTOL != null)
                this.PTOL.PararTratamento(true, true);
            return base.Fecha();
        }
        public PTOL PTOL { get => _ptol; set => _ptol = value; }

        /// <summary>
        /// Recreates the protocol if the property was cleared. A PTOL assigned from outside is used
        /// as given and gets no NaMensagemPTOLValida handler here. Remetente is set for every
        /// chunk, so events carry the latest sender address.
        /// </summary>
        public void NaChegadaDadosTCP(object sender, DadosProtocoloEventArgs e)
        {
            if (this.PTOL == null)
            {
                this.PTOL = new PTOL();
                this.PTOL.OnMensagemPTOLValida -= NaMensagemPTOLValida;
                this.PTOL.OnMensagemPTOLValida += NaMensagemPTOLValida;
                this.PTOL.Remetente = e.EnderecoRemetente;
            }


            this.PTOL.Remetente = e.EnderecoRemetente;
            this.PTOL.TrataDados(e.Dado);
        }
        public void NaMensagemPTOLValida(object sender, DadosProntosPTOLEventArgs e)
        {
            if (this.OnDadosValidos != null)
            {
                this.OnDadosValidos(this, e);
            }
        }


        /// <summary>
        /// Envia uma mensagem com o protocolo PTOL (Automaticamente)
        /// </summary>
        /// <param name="Dado">Array de bytes contendo a mensagem a ser copiada</param>
        /// <param name="Qtd">Quantidade ser copiada</param>
        /// <param name="quebraPacote">Divide o enbio pelo maximo Buffer sem espera pelo ACK</param>
        /// <returns></returns>
        public override bool Envia(byte[] Dado,int Qtd, bool quebraPacote = false, int maxBuffer = 1024)
        {
            // Copies the first Qtd bytes, so a Qtd larger than Dado.Length throws. The frame is
            // built even when the socket is not connected; then nothing is sent and false is
            // returned.
            byte[] tx;
            byte[] dadoEnvio = new byte[Qtd];
            Array.Copy(Dado, dadoEnvio, Qtd);
            int sizetx = this.PTOL.GeraMensagem(dadoEnvio, out tx);
            if (ClienteTCP.Connected)
            {
                FazEnvioPacote(tx, sizetx, quebraPacote, maxBuffer);
                return true;
            }
            else
                return false;

        }

    }
}
