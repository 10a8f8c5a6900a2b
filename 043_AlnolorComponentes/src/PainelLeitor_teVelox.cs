/*
 * Connects a barcode reading panel over two links, the base peripheral connection and a separate
 * TCP connection on PortaLeitura, and drives its signal lamp. Bytes arriving on either link go to
 * the protocol object chosen by PadraoProtocolo, which parses them and raises readings that are
 * relayed through OnLeituraPronta. Every change of EstadoLampada builds a lamp message with that
 * same protocol object and sends it over the base connection. PadraoProtocolo should therefore be
 * set before Abre and before any lamp change, since without a protocol object no lamp message is
 * sent.
 */
using System;
using Alnolor.Componentes.Enum;

namespace Alnolor.Componentes
{
    public partial class PainelLeitor : Periferico
    {
        public PainelLeitor()
        {
            

            // Removing the handler before adding it keeps it subscribed once, so each arriving
            // block is parsed a single time.
            OnDadosProntos -= new DadosProtocoloEventHandler(PainelLeitor_OnDadosProntos);
            OnDadosProntos += new DadosProtocoloEventHandler(PainelLeitor_OnDadosProntos);

            // This assignment already runs AtualizaLampadaPainel through the setter; with no
            // protocol object yet, neither call sends anything.
            EstadoLampada = EstadoLampadaPainelLeitor.Vermelho;

            AtualizaLampadaPainel();
           
        }

        /// <summary>
        /// Second connection, used only for the reading port; it is created on the first successful
        /// Abre and reused by later opens.
        /// </summary>
        private TCPClientAlnolor tcpclient;

        /// <summary>
        /// Incremented on each AcenderLampadaVerdePorTempo call so that only the newest timer may
        /// turn the lamp red.
        /// </summary>
        private int geracaoTemporizador;

        /// <summary>
        /// Copied into the TCP client on each Abre, so a change takes effect on the next open.
        /// </summary>
        private int portaLeitura;
        /// <summary>
        /// Atributo de configuração
        /// </summary>
        /// <value>Porta do leitor de código de barras.</value>
        public int PortaLeitura
        {
            get { return portaLeitura; }
            set { portaLeitura = value; }
        }

        private EstadoLampadaPainelLeitor estadoLampada;
        /// <summary>
        /// Propriedade que manipula o estado da lâmpada do Painel.
        /// </summary>
        /// <value>Cor da lâmpada do Painel.(Vermelho ou Verde).</value>
        public EstadoLampadaPainelLeitor EstadoLampada
        {
            get { return estadoLampada; }
            // Every assignment sends a lamp message, even when the value is unchanged.
            set
            {
                estadoLampada = value;
                AtualizaLampadaPainel();
            }
        }

        /// <summary>
        /// Raised with this panel as sender, passing on the arguments produced by the protocol
        /// object.
        /// </summary>
        public event LeitorEventHandler OnLeituraPronta;

        private ProtocoloPainelLeitor padraoProtocolo;
        /// <summary>
        /// Atributo de configuração.
        /// </summary>
        /// <value>
        /// Informa o padrão de protocolo que será utilizado na comunicação com o Painel Leitor.
        /// </value>
        public ProtocoloPainelLeitor PadraoProtocolo
        {
            get
            {
                return padraoProtocolo;
            }
            // Setting a value not handled here keeps the previous protocol object. The lamp is not
            // re-sent here, so assign EstadoLampada afterwards to show the current colour.
            set
            {
                padraoProtocolo = value;
                switch (padraoProtocolo)
                {
                    case ProtocoloPainelLeitor.LCBLight:
                        {
                            // Each case makes a new protocol object; removing before adding leaves
                            // exactly one relay subscription on it.
                            this.ProtocoloComunicacao = new LCB_Light();
                            (this.ProtocoloComunicacao as LCB_Light).OnLeituraPronta -= new LeitorEventHandler(PainelLeitor_OnLeituraPronta);
                            (this.ProtocoloComunicacao as LCB_Light).OnLeituraPronta += new LeitorEventHandler(PainelLeitor_OnLeituraPronta);
                            break;
                        }
                    case ProtocoloPainelLeitor.MicroReaderEthernet:
                        {
                            this.ProtocoloComunicacao = new MicroReaderEthernet();
                            (this.ProtocoloComunicacao as MicroReaderEthernet).OnLeituraPronta -= new LeitorEventHandler(PainelLeitor_OnLeituraPronta);
                            (this.ProtocoloComunicacao as MicroReaderEthernet).OnLeituraPronta += new LeitorEventHandler(PainelLeitor_OnLeituraPronta);
                            break;
                        }
                    case ProtocoloPainelLeitor.SymbolCodeId:
                        {
                            this.ProtocoloComunicacao = new LCB_Light_SymbolCodeId();
                            (this.ProtocoloComunicacao as LCB_Light_SymbolCodeId).OnLeituraPronta -= new LeitorEventHandler(PainelLeitor_OnLeituraPronta);
                            (this.ProtocoloComunicacao as LCB_Light_SymbolCodeId).OnLeituraPronta += new LeitorEventHandler(PainelLeitor_OnLeituraPronta);
                            break;
                        }
                    case ProtocoloPainelLeitor.AIMCodeId:
                        {
                            this.ProtocoloComunicacao = new LCB_Light_AIMCodeId();
                            (this.ProtocoloComunicacao as LCB_Light_AIMCodeId).OnLeituraPronta -= new LeitorEventHandler(PainelLeitor_OnLeituraPronta);
                            (this.ProtocoloComunicacao as LCB_Light_AIMCodeId).OnLeituraPronta += new LeitorEventHandler(PainelLeitor_OnLeituraPronta);
                            break;
                        }
                    case ProtocoloPainelLeitor.LCBLight2:
                        {
                            this.ProtocoloComunicacao = new LCB_Light_02();
                            (this.ProtocoloComunicacao as LCB_Light_02).OnLeituraPronta -= new LeitorEventHandler(PainelLeitor_OnLeituraPronta);
                            (this.ProtocoloComunicacao as LCB_Light_02).OnLeituraPronta += new LeitorEventHandler(PainelLeitor_OnLeituraPronta);
                            break;
                        }
                }
            }
        }

        private void PainelLeitor_OnLeituraPronta(object sender, LeitorEventArgs e)
        {
            if (OnLeituraPronta != null)
            {
                OnLeituraPronta(this, e);
            }
        }

        /// <summary>
        /// Shared by the base connection and the TCP connection, so both streams feed the same
        /// parser.
        /// </summary>
        private void PainelLeitor_OnDadosProntos(object sender, DadosProtocoloEventArgs e)
        {
            if (ProtocoloComunicacao != null)
            {
                ProtocoloComunicacao.TrataDados(e.Dado);
            }
        }

        /// <summary>
        /// Used for LCBLight, AIMCodeId and SymbolCodeId alike, through the LCB_Light message
        /// builder.
        /// </summary>
        private void AtualizaLampadaSymbolCodeId()
        {
            Byte[] mensagemLigaLampada;

            // Vermelho and Falha are sent as red ('2'); any other state is sent as green ('1') here.
            if (EstadoLampada == EstadoLampadaPainelLeitor.Vermelho || EstadoLampada == EstadoLampadaPainelLeitor.Falha)
            {
                mensagemLigaLampada = (ProtocoloComunicacao as LCB_Light).preparaMensagemConfiguracaoPort('2');
            }
            else
            {
                mensagemLigaLampada = (ProtocoloComunicacao as LCB_Light).preparaMensagemConfiguracaoPort('1');
            }

            EnviaMensagemPeriferico(mensagemLigaLampada, false, 1024);
        }

        private void AtualizaLampada02()
        {
            Byte[] mensagemLigaLampada;

            // Unlike the other lamp methods, this protocol has three codes: Vermelho and Falha
            // give '2', Verde gives '1' and any other state gives '0'.
            if (EstadoLampada == EstadoLampadaPainelLeitor.Vermelho || EstadoLampada == EstadoLampadaPainelLeitor.Falha)
            {
                mensagemLigaLampada = (ProtocoloComunicacao as LCB_Light_02).preparaMensagemConfiguracaoPort('2');
            }
            else if (EstadoLampada == EstadoLampadaPainelLeitor.Verde)
            {
                mensagemLigaLampada = (ProtocoloComunicacao as LCB_Light_02).preparaMensagemConfiguracaoPort('1');
            }
            else
            {
                mensagemLigaLampada = (ProtocoloComunicacao as LCB_Light_02).preparaMensagemConfiguracaoPort('0');
            }

            EnviaMensagemPeriferico(mensagemLigaLampada, false, 1024);
        }
        
        private void AtualizaLampadaMicroReaderEthernet()
        {
            Byte[] mensagemLigaLampada;

            // Here only Vermelho gives '1'; every other state, Falha included, gives '0'.
            if (EstadoLampada == EstadoLampadaPainelLeitor.Vermelho)
            {
                mensagemLigaLampada = (ProtocoloComunicacao as MicroReaderEthernet).preparaMensagemConfiguracaoPort('1');
            }
            else
            {
                mensagemLigaLampada = (ProtocoloComunicacao as MicroReaderEthernet).preparaMensagemConfiguracaoPort('0');
            }

            EnviaMensagemPeriferico(mensagemLigaLampada, false, 1024);
        }

        /// <summary>
        /// Sends nothing when no protocol object exists or the protocol has no case below.
        /// </summary>
        private void AtualizaLampadaPainel()
        {
            if (ProtocoloComunicacao != null)
            {
                switch (padraoProtocolo)
                {
                    case ProtocoloPainelLeitor.LCBLight:
                    case ProtocoloPainelLeitor.AIMCodeId:
                    case ProtocoloPainelLeitor.SymbolCodeId:
                        {
                            AtualizaLampadaSymbolCodeId();
                            break;
                        }
                    case ProtocoloPainelLeitor.LCBLight2:
                        {
                            AtualizaLampada02();
                            break;
                        }
                    case ProtocoloPainelLeitor.MicroReaderEthernet:
                        {
                            AtualizaLampadaMicroReaderEthernet();
                            break;
                        }
                }
            }
        }

        public override bool Abre()
        {
            // The TCP link is opened only after the base connection succeeds; on failure it is
            // left untouched and false is returned.
            if (base.Abre() == true)
            {
                if (tcpclient == null)
                {
                    tcpclient = new TCPClientAlnolor();
                }

                // The reading link uses the same IP as the base connection but its own port.
                tcpclient.IP = IP;
                tcpclient.Porta = portaLeitura;
                tcpclient.OnChegadaDadosTCP -= new DadosProtocoloEventHandler(PainelLeitor_OnDadosProntos);
                tcpclient.OnChegadaDadosTCP += new DadosProtocoloEventHandler(PainelLeitor_OnDadosProntos);
                
                // The result of Abre is the TCP open result once the base connection is up.
                return tcpclient.Abre();
            }

            return false;
        }

        /// <summary>
        /// If Abre never created the TCP client, the null check counts that side as closed.
        /// </summary>
        public override bool Fecha()
        {
            // Both connections are always closed; the result is true only if both closes succeed.
            return (base.Fecha() & (tcpclient == null || tcpclient.Fecha()));
        }

        /// <summary>
        /// Liga a lâmpada do Painel Leitor por um determinado tempo.
        /// </summary>
        /// <remarks>
        /// Quando o tempo termina a lâmpada volta para a cor vermelha.
        /// </remarks>
        /// <param name="tempo">Tempo em milisegundos para a lâmpada permanecer verde.</param>
        public void AcenderLampadaVerdePorTempo(int tempo)
        {
            // A new timer per call; only the most recent timer turns the lamp red when it fires.
            int geracao = ++geracaoTemporizador;
            // Example: calls with 5000 and then, one second later, 2000 capture generations 1 and
            // 2; the second timer fires at three seconds and turns the lamp red, and the first
            // fires at five seconds, finds 1 differs from 2 and does nothing.
            TemporizadorLampada temporizador = new TemporizadorLampada();
            // Setting green sends the lamp message at once, before the timer starts.
            EstadoLampada = EstadoLampadaPainelLeitor.Verde;
            temporizador.RemoveTick(new EventHandler(timer_Tick));
            temporizador.AddTick(new EventHandler(delegate(object s, EventArgs ev)
            {
                if (geracao == geracaoTemporizador)
                {
                    timer_Tick(s, ev);
                }
            }));
            // The time is in milliseconds, as the method's own documentation states.
            temporizador.Inicia(tempo);
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // Going through the property sends the red lamp message to the panel.
            EstadoLampada = EstadoLampadaPainelLeitor.Vermelho;
        }

        private sealed partial class TemporizadorLampada
        {
            private EventHandler tick;

            public TemporizadorLampada()
            {
            }
        }
    }

   
}
