using System;
using System.ComponentModel;
using System.IO.Ports;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Base dos dispositivos (balanças, indicadores, leitores, impressoras, painéis): abre o meio de
    /// comunicação (porta serial, cliente TCP ou servidor TCP), envia bytes e entrega o que chega no
    /// evento OnDadosProntos. Cada dispositivo associa a esse evento a passagem dos bytes ao seu
    /// ProtocoloComunicacao.
    /// </summary>
    public class Periferico : Component
    {
        public const int PORTA_ETHERNET_PADRAO = 4001;

        private SerialPort portaSerialCom;
        private TCPClientAlnolor clienteTCP;
        private TCPServerAlnolor servidorTCP;

        public Periferico()
        {
            MeioComunicacao = MeioComunicacao.Serial;
            PortaSerial = "COM1";
            BaudRate = 9600;
            Paridade = Parity.None;
            DataBits = 8;
            StopBits = StopBits.One;
            PortaEthernet = PORTA_ETHERNET_PADRAO;
            IP = string.Empty;
        }

        #region Configuração
        public MeioComunicacao MeioComunicacao { get; set; }

        /// <summary>Protocolo que interpreta os bytes recebidos.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Protocolo ProtocoloComunicacao { get; set; }

        public string PortaSerial { get; set; }
        public int BaudRate { get; set; }
        public Parity Paridade { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }

        public string IP { get; set; }
        public int PortaEthernet { get; set; }

        /// <summary>Exceção da última falha ao abrir, fechar ou enviar.</summary>
        public Exception UltimaExcecao { get; protected set; }

        private bool UsaSerial
        {
            get
            {
                return MeioComunicacao == MeioComunicacao.Serial || MeioComunicacao == MeioComunicacao.RS485
                    || MeioComunicacao == MeioComunicacao.GerenciadorRede || MeioComunicacao == MeioComunicacao.GERENCIADOR_REDE;
            }
        }

        public bool Aberto
        {
            get
            {
                return (portaSerialCom != null && portaSerialCom.IsOpen) || (clienteTCP != null && clienteTCP.RecepcaoAtiva) || servidorTCP != null;
            }
        }
        #endregion

        #region Eventos
        protected DadosProtocoloEventHandler OnDadosProntosValue;

        /// <summary>Bytes que chegaram pelo meio de comunicação.</summary>
        public event DadosProtocoloEventHandler OnDadosProntos
        {
            add { OnDadosProntosValue += value; }
            remove { OnDadosProntosValue -= value; }
        }

        public void AssociaFuncaoAoEventoOnDadosProntos(DadosProtocoloEventHandler funcao)
        {
            OnDadosProntos -= funcao;
            OnDadosProntos += funcao;
        }

        protected void DisparaDadosProntos(object sender, DadosProtocoloEventArgs e)
        {
            DadosProtocoloEventHandler evento = OnDadosProntosValue;
            if (evento != null)
                evento(this, e);
        }
        #endregion

        #region Abertura e fechamento
        /// <summary>Abre o meio de comunicação configurado; falso se não abriu (ver UltimaExcecao).</summary>
        public virtual bool Abre()
        {
            try
            {
                Fecha();
                UltimaExcecao = null;
                if (UsaSerial)
                {
                    portaSerialCom = new SerialPort(PortaSerial, BaudRate, Paridade, DataBits, StopBits);
                    portaSerialCom.DataReceived += PortaSerial_DataReceived;
                    portaSerialCom.Open();
                    return true;
                }
                if (MeioComunicacao == MeioComunicacao.EthernetServer)
                {
                    servidorTCP = new TCPServerAlnolor();
                    servidorTCP.OnChegadaDadosTCP += DisparaDadosProntos;
                    servidorTCP.Inicializa(PortaEthernet);
                    return true;
                }
                clienteTCP = new TCPClientAlnolor { IP = IP, Porta = PortaEthernet };
                clienteTCP.OnChegadaDadosTCP += DisparaDadosProntos;
                if (clienteTCP.Abre())
                    return true;
                UltimaExcecao = clienteTCP.ExcecaoClient;
                return false;
            }
            catch (Exception ex)
            {
                UltimaExcecao = ex;
                return false;
            }
        }

        public virtual bool Fecha()
        {
            try
            {
                if (portaSerialCom != null)
                {
                    portaSerialCom.DataReceived -= PortaSerial_DataReceived;
                    if (portaSerialCom.IsOpen)
                        portaSerialCom.Close();
                    portaSerialCom.Dispose();
                    portaSerialCom = null;
                }
                if (clienteTCP != null)
                {
                    clienteTCP.OnChegadaDadosTCP -= DisparaDadosProntos;
                    clienteTCP.Fecha();
                    clienteTCP.Dispose();
                    clienteTCP = null;
                }
                if (servidorTCP != null)
                {
                    servidorTCP.OnChegadaDadosTCP -= DisparaDadosProntos;
                    servidorTCP.Para();
                    servidorTCP.Dispose();
                    servidorTCP = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                UltimaExcecao = ex;
                return false;
            }
        }

        private void PortaSerial_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort porta = (SerialPort)sender;
            int quantidade = porta.BytesToRead;
            if (quantidade <= 0)
                return;
            DadosProtocoloEventArgs dados = new DadosProtocoloEventArgs();
            dados.Dado = new byte[quantidade];
            dados.QtdBytes = porta.Read(dados.Dado, 0, quantidade);
            dados.EnderecoRemetente = porta.PortName;
            DisparaDadosProntos(this, dados);
        }
        #endregion

        #region Envio
        /// <summary>
        /// Monta a mensagem pelo ProtocoloComunicacao (GeraMensagem) e envia pelo meio aberto. Pelo
        /// TCP, com quebraPacote, a mensagem vai em pedaços de tipoConexao bytes.
        /// </summary>
        public bool EnviaMensagemPeriferico(byte[] dado, bool quebraPacote = false, int tipoConexao = TCPClientAlnolor.DEFAULT_MAX_BUFFER_PACOTE_QUEBRADO)
        {
            byte[] mensagem = dado;
            try
            {
                if (ProtocoloComunicacao != null)
                {
                    int tamanho = ProtocoloComunicacao.GeraMensagem(dado, out mensagem);
                    if (mensagem.Length != tamanho)
                        Array.Resize(ref mensagem, tamanho);
                }
            }
            catch (Exception ex)
            {
                UltimaExcecao = ex;
                return false;
            }
            return EnviaBytes(mensagem, quebraPacote, tipoConexao);
        }

        private bool EnviaBytes(byte[] dado, bool quebraPacote, int tipoConexao)
        {
            try
            {
                if (portaSerialCom != null && portaSerialCom.IsOpen)
                {
                    portaSerialCom.Write(dado, 0, dado.Length);
                    return true;
                }
                if (clienteTCP != null)
                    return clienteTCP.Envia(dado, dado.Length, quebraPacote, tipoConexao);
                if (servidorTCP != null)
                    return servidorTCP.Envia(dado, dado.Length, quebraPacote, tipoConexao);
                UltimaExcecao = new InvalidOperationException("Meio de comunicação não está aberto.");
                return false;
            }
            catch (Exception ex)
            {
                UltimaExcecao = ex;
                return false;
            }
        }

        public bool EnviaMensagemPeriferico(char[] dado, bool quebraPacote = false, int tipoConexao = TCPClientAlnolor.DEFAULT_MAX_BUFFER_PACOTE_QUEBRADO)
        {
            return EnviaMensagemPeriferico(Metodos.ConvertStringToByteList(new string(dado)), quebraPacote, tipoConexao);
        }

        /// <summary>Envia bytes já prontos, sem passar pelo envio do dispositivo.</summary>
        public bool EnviaMensagemSemProtocolo(byte[] dado, bool quebraPacote = false, int tipoConexao = TCPClientAlnolor.DEFAULT_MAX_BUFFER_PACOTE_QUEBRADO)
        {
            return EnviaBytes(dado, quebraPacote, tipoConexao);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Fecha();
            base.Dispose(disposing);
        }
    }
}
