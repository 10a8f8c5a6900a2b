/*
 * Printer peripheral that pairs the base Periferico with a ProtocoloImpressoraHitachi. Bytes
 * raised by the base OnDadosProntos event are passed to the protocol's TrataDados. The protocol's
 * ready-data and error events are raised again as this object's own events, with this object as
 * the sender. Outgoing payloads go the other way: ExecutaEnvioDados frames them with
 * PreparaMensagem before sending, while ExecutaEnvioDadosControleComunicacao sends them as given.
 * The two DefineParametros methods only store transport settings on the base class.
 */
using System;
using System.IO.Ports;

namespace Alnolor.Componentes
{        
    public class PerifericoImpressoraHitachi : Periferico
    {
        public event DadosErroImpressoraHitachiEventHandler OnDadosErroImpressoraHitachi;
        public event DadosProntosImpressoraHitachiEventHandler OnDadosProntosImpressoraHitachi;
        public event EventHandler OnErroTratamentoProtocolo;
        public Exception ExcecaoProtocolo { get; set; }

        public PerifericoImpressoraHitachi() : base()
        {
            ProtocoloComunicacao = new ProtocoloImpressoraHitachi();
            //Limpo e associo eventos
            ProtocoloComunicacao.OnErroTratamentoProtocolo -= _protocolo_OnErroTratamentoProtocolo;
            ProtocoloComunicacao.OnErroTratamentoProtocolo += _protocolo_OnErroTratamentoProtocolo;
            (ProtocoloComunicacao as ProtocoloImpressoraHitachi).OnDadosImpressoraHitachiPronto -= _protocolo_OnDadosImpressoraHitachiPronto;
            (ProtocoloComunicacao as ProtocoloImpressoraHitachi).OnDadosImpressoraHitachiPronto += _protocolo_OnDadosImpressoraHitachiPronto;
            // The inherited OnDadosProntos delivers bytes received from the serial or TCP link;
            // the handler below passes them to the protocol for parsing.
            OnDadosProntos -= _protocolo_OnDadosProntos;
            OnDadosProntos += _protocolo_OnDadosProntos;
        }

        private void _protocolo_OnDadosImpressoraHitachiPronto(object Sender, DadosSaidaImpressoraHitachiArgs e)
        {
            OnDadosProntosImpressoraHitachi?.Invoke(this, e);
        }

        private void _protocolo_OnDadosErroImpressoraHitachi(object Sender, DadosErroImpressoraHitachiArgs e)
        {
            OnDadosErroImpressoraHitachi?.Invoke(this, e);
        }

        private void _protocolo_OnErroTratamentoProtocolo(object Sender, EventArgs e)
        {
            // The exception is copied before the event is raised, so handlers can read it from
            // this object's ExcecaoProtocolo instead of reaching into the protocol.
            this.ExcecaoProtocolo = ProtocoloComunicacao.ExcecaoProtocolo;
            OnErroTratamentoProtocolo?.Invoke(this, e);
        }


        private void _protocolo_OnDadosProntos(object Sender, DadosProtocoloEventArgs e)
        {
            if (this.ProtocoloComunicacao != null)
            {
                // Parsing runs on the protocol's own worker thread, so the ready-data events
                // re-raised above fire on that thread, not on the one that received the bytes.
                this.ProtocoloComunicacao.TrataDados(e.Dado);
            }
        }

        

        /// <summary>
        /// Defini os parmetros de comunicaçäo via Serial
        /// </summary>
        public bool DefineParametrosComunicacaoSerialImpressora(Parity paridade, StopBits stopBits, int baudRate, string portaSerial, int dataBits)
        {
            
            // The values are only stored here and always return true; nothing here opens the port.
            this.MeioComunicacao = MeioComunicacao.Serial;
            this.Paridade = paridade;
            this.StopBits = stopBits;
            this.BaudRate = baudRate;
            this.PortaSerial = portaSerial;
            this.DataBits = dataBits;
            return true;

        }

        /// <summary>
        /// Defini os parmetros de comunicaçäo via TCP 
        /// </summary>
        public bool DefineParametrosComunicacaoTCPImpressora(string ip, int porta)
        {
            
            this.MeioComunicacao = MeioComunicacao.EthernetClient;
            this.IP = ip;
            this.PortaEthernet = porta;
            return true;
        }

        /// <summary>
        /// Envia comando
        /// </summary>
        public void ExecutaEnvioDados(Byte[] msg)
        {
            Byte[] BytesPreparados;
            
            // PreparaMensagem wraps the raw payload in the printer protocol's framing, and only
            // the framed bytes are sent.
            BytesPreparados = (ProtocoloComunicacao as ProtocoloImpressoraHitachi).PreparaMensagem(msg);
            this.EnviaMensagemPeriferico(BytesPreparados, false, 1024);
        }

        public void ExecutaEnvioDadosControleComunicacao(Byte[] msg)
        {
            // Sends the bytes exactly as given, without PreparaMensagem framing.
            this.EnviaMensagemPeriferico(msg, false, 1024);
        }
    }
}
