using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using Alnolor.Componentes.Enum;    
using System.IO;
using Alnolor.Componentes.ImpressorLorvitec;
using System.Windows.Forms;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Impressora
    /// </summary>
    public class Impressora : Periferico, IDisposable
    {
        private List<Alnolor.Componentes.Enum.EnumStatusPossiveisImpressoraTermica> listaStatus;

        /// <summary>
        /// Dados aguardando a confirmação da impressora para serem enviados
        /// </summary>
        private readonly List<string> dadosParaApagarImpressora = new List<string>();

        /// <summary>
        /// Timer de espera pelo retorno da impressora
        /// </summary>
        private System.Timers.Timer TimerProtocolo;

        private ProtocoloImpressora padraoProtocolo;

        /// <summary>
        /// Retorna a lista de status possiveis para se obter de uma impressora de protocolo ALNOLOR
        /// </summary>
        public List<Alnolor.Componentes.Enum.EnumStatusPossiveisImpressoraTermica> ListaStatus
        {
            get { return listaStatus; }
            private set { listaStatus = value; }
        }

        /// <summary>
        /// Construtor da impressora
        /// </summary>        
        public Impressora() : base()
        {
            this.CSE = new CSEIO();
            this.CSE.OnEstadoEntradas += new EventHandler(CSE_OnEstadoEntradas);
            this.CSE.OnProcoloNaoTratado += new EventHandler(CSE_OnProcoloNaoTratado);
            // Criando e inicializando a lista status
            this.ListaStatus = new List<EnumStatusPossiveisImpressoraTermica>();
            // Inicialização de variaveis internas
            this.Dadosaenviar = string.Empty;
            // Atribuindo evento a publicação dos dados para a impressora
            this.OnDadosProntos += new DadosProtocoloEventHandler(Impressora_OnDadosProntos);
            // Impressora pode imprimir nesse padrão desde que não haja alerta de erro de cliente
            this.AguardaConfirmacao = true;
            // Inicialmente a impressora tenta estabelecer a sincronia com a impressora
            this.ImpressaoSemVerificacao = false;
            //Inicia sempre no modo de quebra de linha
            this.LimiteLinha = LimiteLinhaImpressora.QuebrarLinha;
            //Inicializa timer para parametizar do tempo que a impressora demora para retornar S1 no protocolo Drabevio451
            this.TimerProtocolo = new System.Timers.Timer();
            // Longest wait, in milliseconds, for a printer reply before the queued jobs are
            // dropped as Timeout.
            this.TimerProtocolo.Interval = 30000;
            // Removing the handler before adding it keeps exactly one handler on the timer.
            this.TimerProtocolo.Elapsed -= new System.Timers.ElapsedEventHandler(TimerProtocolo_Elapsed);
            this.TimerProtocolo.Elapsed += new System.Timers.ElapsedEventHandler(TimerProtocolo_Elapsed);
        }

        #region I/O INDUSTRIAL


        /// <summary>
        /// Componente de CSE I/0, usado para comunicação direto com impressora que trabalham com o CSE e teclado FKey
        /// </summary>
        public CSEIO CSE { get; }

        #region IDispose

        private bool disposed = false;

        /// <summary>
        /// Destroi os objetos
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destroi os objetos
        /// </summary>
        /// <param name="disposing">Desponibilizar da memória</param>
        protected override void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (CSE != null)
                    {
                        // The I/O board is closed before it is disposed.
                        CSE.Fecha();
                        CSE.Dispose();
                    }
                }
                disposed = true;
                // The base cleanup runs only on the first call, with the same disposing flag.
                base.Dispose(disposing);
            }
        }

        #endregion

        #endregion


        /// <summary>
        /// Evento disparado pela impressora no protocolo Paino/CSE com IO Industrial
        /// Quando recebe um E1 o componente vai ler as entradas do CSE
        /// </summary>
        public event EventHandler OnEstadoEntradas;

        /// <summary>
        /// Evento ocorrer recebe dados do CSE e não trata, no caso de solicitação de S0 ou S4
        /// </summary>
        public event EventHandler OnProcoloCSENaoTratado;

        /// <summary>
        /// Evento disparado quando a impressão se conclui
        /// </summary>
        public event EventHandler OnSucessoNaImpressao;

        /// <summary>
        /// Metodo tratador de evento para componente de CSE para dados com não tratamento de CSE
        /// </summary>
        /// <param name="send">Quem</param>
        /// <param name="e">Quem</param>
        private void CSE_OnProcoloNaoTratado(Object send, EventArgs e)
        {
            if (OnProcoloCSENaoTratado != null)
                OnProcoloCSENaoTratado(this, new EventArgs());
        }

        /// <summary>
        /// Metodo tratador de evento para componente de CSE para leitura de estado de entradas
        /// </summary>
        /// <param name="send">Quem</param>
        /// <param name="e">Quem</param>
        private void CSE_OnEstadoEntradas(Object send, EventArgs e)
        {
            if (OnEstadoEntradas != null)
                OnEstadoEntradas(this, new EventArgs());
        }

        /// <summary>
        /// Desconecta na impressora apos finalizar a impressão
        /// </summary>
        private void TentaDesconectarImpressora()
        {
            if (DesconectarAposImpressao)
                this.Fecha();
        }

        /// <summary>
        /// Evento para imprimir com sucesso
        /// </summary>
        private void TrataMensagemEnviadaComSucesso()
        {
            if (OnSucessoNaImpressao != null)
                OnSucessoNaImpressao(this, new EventArgs());

            // When DesconectarAposImpressao is set, the port is closed after each successful job
            // and after each error, so the next job must open it again.
            TentaDesconectarImpressora();
        }

        /// <summary>
        /// Metodo utilizado para abrir comunicação com a impressora
        /// </summary>
        /// <returns>Sucesso na abertura</returns>
        public override bool Abre()
        {
            bool ret = base.Abre();
            if (ret)
            {
                // The I/O board opens only after the serial port opens, and only for the panel and
                // IG protocols; its result replaces the port's, so false can mean the port is open
                // but the board is not.
                if (this.PadraoProtocolo == ProtocoloImpressora.PAINEL_BK_T681_CSE111 ||
                    this.PadraoProtocolo == ProtocoloImpressora.PAINEL_BK_T681_CSE488 ||
                    this.PadraoProtocolo == ProtocoloImpressora.IG202 ||
                    this.PadraoProtocolo == ProtocoloImpressora.IGM02)
                {
                    ret = CSE.Abre();
                }
            }

            return ret;
        }

        /// <summary>
        /// Metodo utilizado para fechar  comunicação com a impressora
        /// </summary>
        /// <returns>Sucesso no fechamento</returns>
        public override bool Fecha()
        {
            bool ret = base.Fecha();
            if (ret)
            {
                // The board is closed only if the port closed; if the board fails to close, false
                // is returned even though the port is closed.
                if (this.PadraoProtocolo == ProtocoloImpressora.PAINEL_BK_T681_CSE111 ||
                    this.PadraoProtocolo == ProtocoloImpressora.PAINEL_BK_T681_CSE488 ||
                    this.PadraoProtocolo == ProtocoloImpressora.IG202 ||
                    this.PadraoProtocolo == ProtocoloImpressora.IGM02)
                {
                    ret = CSE.Fecha();
                }
            }

            return ret;
        }

        private bool formatoNormal;
        /// <summary>
        /// Formato de fonte normal
        /// </summary>
        public bool FormatoNormal
        {
            get
            {
                return formatoNormal;
            }
            set
            {
                // Setting this true clears every style flag; setting it false changes nothing
                // else.
                formatoNormal = value;
                if (value)
                {
                    FormatoExpandido = false;
                    FormatoItalico = false;
                    FormatoSublinhado = false;
                    FormatoNegrito = false;
                }

            }
        }

        private bool formatoNegrito;
        /// <summary>
        /// Formato de fonte formato negrito
        /// </summary>
        public bool FormatoNegrito
        {
            get
            {
                return formatoNegrito;
            }
            set { formatoNegrito = value;
            }
        }

        private bool formatoItalico;
        /// <summary>
        /// Formato de fonte formato italico
        /// </summary>
        public bool FormatoItalico
        {
            get
            {
                return formatoItalico;
            }
            set { 
                formatoItalico = value;
            }
        }

        private bool formatoSublinhado;
        /// <summary>
        /// Formato de fonte formato sublinhado
        /// </summary>
        public bool FormatoSublinhado
        {
            get
            {
                return formatoSublinhado;
            }
            set
            {
                formatoSublinhado = value;
            }
        }

        private bool formatoExpandido;
        /// <summary>
        /// Formato de fonte formato expandido
        /// </summary>
        public bool FormatoExpandido
        {
            get
            {
                return formatoExpandido;
            }
            set
            {
                formatoExpandido = value;
            }
        }

        private bool tamanhoNormal;
        /// <summary>
        /// Tamanho da fonte no normal
        /// </summary>
        public bool TamanhoNormal
        {
            get
            {
                return tamanhoNormal;
            }
            set
            {
                // Size flags act as a group: setting one true clears the other two.
                tamanhoNormal = value;
                if (value)
                {
                    TamanhoElite = false;
                    TamanhoCondensado = false;
                }

            }
        }

        private bool tamanhoElite;
        /// <summary>
        /// Tamanho da fonte no Elite
        /// </summary>
        public bool TamanhoElite
        {
            get
            {
                return tamanhoElite;
            }
            set
            {
                tamanhoElite = value;
                if (value)
                {
                    TamanhoNormal = false;
                    TamanhoCondensado = false;
                }

            }
        }

        private bool tamanhoCondensado;
        /// <summary>
        /// Formato da fonte no Condensado
        /// </summary>
        public bool TamanhoCondensado
        {
            get
            {
                return tamanhoCondensado;
            }
            set
            {
                tamanhoCondensado = value;
                if (value)
                {
                    TamanhoNormal = false;
                    TamanhoElite = false;
                }

            }
        }

        private bool alinhaNormal;
        /// <summary>
        /// Composiçãodo da impressão normal
        /// </summary>
        public bool AlinhaNormal
        {
            get
            {
                return alinhaNormal;
            }
            set
            {
                // Alignment flags act as a group: setting one true clears the other three.
                alinhaNormal = value;
                if (value)
                {
                    AlinhaCentro = false;
                    AlinhaDireita = false;
                    AlinhaEsquerda = false;
                }

            }
        }

        private bool alinhaDireita;
        /// <summary>
        /// Composiçãodo da impressão a direita
        /// </summary>
        public bool AlinhaDireita
        {
            get
            {
                return alinhaDireita;
            }
            set
            {
                alinhaDireita = value;
                if (value)
                {
                    AlinhaCentro = false;
                    AlinhaNormal = false;
                    AlinhaEsquerda = false;
                }

            }
        }

        private bool alinhaEsquerda;
        /// <summary>
        /// Composição da impressão a esquerda
        /// </summary>
        public bool AlinhaEsquerda
        {
            get
            {
                return alinhaEsquerda;
            }
            set
            {
                alinhaEsquerda = value;
                if (value)
                {
                    AlinhaCentro = false;
                    AlinhaDireita = false;
                    AlinhaNormal = false;

                }

            }
        }

        private bool alinhaCentro;
        /// <summary>
        /// Formato da impressão ao centro
        /// </summary>
        public bool AlinhaCentro
        {
            get
            {
                return alinhaCentro;
            }
            set
            {
                alinhaCentro = value;
                if (value)
                {
                    AlinhaNormal = false;
                    AlinhaDireita = false;
                    AlinhaEsquerda = false;
                }

            }
        }

        private string dadosaenviar;
        /// <summary>
        /// Dados a ser enviado
        /// </summary>
        public string Dadosaenviar
        {
            get
            {
                return dadosaenviar;
            }
            set
            {
                dadosaenviar = value;
            }
        }

        /// <summary>
        /// Evento de erro de protocolo
        /// </summary>
        public event ErroProtocoloEventHandler OnErroProtocolo;

        /// <summary>
        /// Evento de avisa impressora com o status disponivel
        /// </summary>
        public event EventHandler OnStatusDisponivel;

        /// <summary>
        /// Evento de erro na impressao
        /// </summary>
        public event ErroImpressaoEventHandler OnErroImpressao;

        /// <summary>
        /// Evento de erro na impressao
        /// </summary>
        public event ErroImpressaoExcecaoEventHandler OnErroImpressaoExcecao;

        /// <summary>
        /// Tratamento do tempo esgotado aguardando o retorno da impressora
        /// </summary>
        /// <param name="send">Quem</param>
        /// <param name="e">Evento</param>
        private void TimerProtocolo_Elapsed(Object send, System.Timers.ElapsedEventArgs e)
        {
            TrataTimeoutImpressora();
        }

        /// <summary>
        /// Encerra a espera e informa o erro de tempo esgotado
        /// </summary>
        private void TrataTimeoutImpressora()
        {
            // Elapsed runs on a thread-pool thread, not the UI thread; disabling stops the timer
            // from firing again.
            TimerProtocolo.Enabled = false;
            TrataErroImpressao(ProblemaDoImpressor.Timeout);
        }

        /// <summary>
        /// Repassa ao protocolo os dados recebidos da impressora
        /// </summary>
        /// <param name="send">Quem</param>
        /// <param name="e">Dados recebidos</param>
        private void Impressora_OnDadosProntos(Object send, DadosProtocoloEventArgs e)
        {
            if (ProtocoloComunicacao != null)
                ProtocoloComunicacao.TrataDados(e.Dado);
        }

        /// <summary>
        /// Forma de tratar linhas maiores que o limite da impressora
        /// </summary>
        public LimiteLinhaImpressora LimiteLinha { get; set; }

        /// <summary>
        /// Indica se a impressora aguarda confirmação antes de receber os dados
        /// </summary>
        public bool AguardaConfirmacao { get; set; }

        /// <summary>
        /// Envia os dados sem verificar o estado da impressora
        /// </summary>
        public bool ImpressaoSemVerificacao { get; set; }

        /// <summary>
        /// Fonte usada na impressão
        /// </summary>
        public int FonteImpressao { get; set; }

        /// <summary>
        /// Tipo de etiquetador
        /// </summary>
        public Alnolor.Componentes.Enum.EnumTipoEtiquetador TipoEtiquetador { get; set; }

        /// <summary>
        /// Protocolo da impressora, configura a comunicação de acordo com o modelo
        /// </summary>
        public ProtocoloImpressora PadraoProtocolo
        {
            get
            {
                return padraoProtocolo;
            }
            set
            {
                padraoProtocolo = value;
                switch (padraoProtocolo)
                {
                    case ProtocoloImpressora.Drabevio451:
                    case ProtocoloImpressora.Drabevio451IndCfg20:
                    case ProtocoloImpressora.Drabevio451IndCfg28:
                    case ProtocoloImpressora.Drabevio451AT:
                    case ProtocoloImpressora.Drabevio451MWS:
                        // Each assignment makes a new protocol object and hooks its events; the
                        // earlier object's handlers are not removed here.
                        ProtocoloComunicacao = new ImpDrabevio451();
                        ((ImpDrabevio451)ProtocoloComunicacao).OnErroProtocolo += new ErroProtocoloEventHandler(Impressora_OnErroProtocolo);
                        ((ImpDrabevio451)ProtocoloComunicacao).OnProntoParaEnviar += new EventHandler(Protocolo_OnProntoParaEnviar);
                        ((ImpDrabevio451)ProtocoloComunicacao).PadraoProtocolo = PadraoProtocolo;
                        // Drabevio451 models use 7 data bits with even parity and one stop bit at 4800
                        // baud; AT runs at 115200, and IndCfg28 and MWS run at 19200.
                        Paridade = Parity.Even;
                        DataBits = 7;
                        StopBits = System.IO.Ports.StopBits.One;
                        BaudRate = 4800;
                        // Confirmation is set on here for Drabevio451 protocols, except IndCfg20,
                        // overriding any earlier value.
                        AguardaConfirmacao = true;
                        if (padraoProtocolo == ProtocoloImpressora.Drabevio451AT)
                            BaudRate = 115200;
                        else if (padraoProtocolo == ProtocoloImpressora.Drabevio451IndCfg28 || padraoProtocolo == ProtocoloImpressora.Drabevio451MWS)
                            BaudRate = 19200;
                        else if (padraoProtocolo == ProtocoloImpressora.Drabevio451IndCfg20)
                            AguardaConfirmacao = false;
                        break;

                    case ProtocoloImpressora.Bematech:
                        ProtocoloComunicacao = new ImpBematech();
                        ((ImpBematech)ProtocoloComunicacao).OnErroProtocolo += new ErroProtocoloEventHandler(Impressora_OnErroProtocolo);
                        break;

                    case ProtocoloImpressora.Generico:
                        ProtocoloComunicacao = new Protocolo();
                        break;

                    case ProtocoloImpressora.LORVITEC_BK_T681:
                        ProtocoloComunicacao = new ImpLorvitecBKT681V1();
                        ((ImpLorvitecBKT681V1)ProtocoloComunicacao).OnErroProtocolo += new ErroProtocoloEventHandler(Impressora_OnErroProtocolo);
                        ((ImpLorvitecBKT681V1)ProtocoloComunicacao).OnStatusDisponivel += new EventHandler(Protocolo_OnStatusDisponivel);
                        break;

                    case ProtocoloImpressora.PAINEL_BK_T681_CSE111:
                        ProtocoloComunicacao = new ImpLorvitecBKT681V1();
                        ((ImpLorvitecBKT681V1)ProtocoloComunicacao).OnErroProtocolo += new ErroProtocoloEventHandler(Impressora_OnErroProtocolo);
                        ((ImpLorvitecBKT681V1)ProtocoloComunicacao).OnStatusDisponivel += new EventHandler(Protocolo_OnStatusDisponivel);
                        // The panel protocols also pick the I/O board type; these settings take
                        // effect when Abre opens the board.
                        CSE.PadraoCSE = CSEIO.TipoCSE.CSE_111;
                        break;

                    case ProtocoloImpressora.PAINEL_BK_T681_CSE488:
                        ProtocoloComunicacao = new ImpLorvitecBKT681V1();
                        ((ImpLorvitecBKT681V1)ProtocoloComunicacao).OnErroProtocolo += new ErroProtocoloEventHandler(Impressora_OnErroProtocolo);
                        ((ImpLorvitecBKT681V1)ProtocoloComunicacao).OnStatusDisponivel += new EventHandler(Protocolo_OnStatusDisponivel);
                        CSE.PadraoCSE = CSEIO.TipoCSE.CSE_488;
                        break;

                    case ProtocoloImpressora.IG202:
                        ProtocoloComunicacao = new ImpLorvitecBKT681V2();
                        ((ImpLorvitecBKT681V2)ProtocoloComunicacao).OnErroProtocolo += new ErroProtocoloEventHandler(Impressora_OnErroProtocolo);
                        ((ImpLorvitecBKT681V2)ProtocoloComunicacao).OnStatusDisponivel += new EventHandler(Protocolo_OnStatusDisponivel);
                        CSE.PadraoCSE = CSEIO.TipoCSE.CSE_488;
                        break;

                    case ProtocoloImpressora.IGM02:
                        ProtocoloComunicacao = new ImpLorvitecBKT681V2();
                        ((ImpLorvitecBKT681V2)ProtocoloComunicacao).OnErroProtocolo += new ErroProtocoloEventHandler(Impressora_OnErroProtocolo);
                        ((ImpLorvitecBKT681V2)ProtocoloComunicacao).OnStatusDisponivel += new EventHandler(Protocolo_OnStatusDisponivel);
                        break;

                    case ProtocoloImpressora.Zebra_ZPL2:
                        ProtocoloComunicacao = new ImpressorZebra();
                        ((ImpressorZebra)ProtocoloComunicacao).OnProntoParaEnviar += new EventHandler(Protocolo_OnProntoParaEnviar);
                        ((ImpressorZebra)ProtocoloComunicacao).OnErroProtocolo += new ErroProtocoloEventHandler(Impressora_OnErroProtocolo);
                        ((ImpressorZebra)ProtocoloComunicacao).OnErroNoEstado += new ErroEstadoImpressorEventHandler(Impressor_OnErroNoEstado);
                        break;

                    case ProtocoloImpressora.Datamax_DPL:
                        ProtocoloComunicacao = new ImpressorDatamax();
                        ((ImpressorDatamax)ProtocoloComunicacao).OnProntoParaEnviar += new EventHandler(Protocolo_OnProntoParaEnviar);
                        ((ImpressorDatamax)ProtocoloComunicacao).OnErroProtocolo += new ErroProtocoloEventHandler(Impressora_OnErroProtocolo);
                        ((ImpressorDatamax)ProtocoloComunicacao).OnErroNoEstado += new ErroEstadoImpressorEventHandler(Impressor_OnErroNoEstado);
                        break;

                    case ProtocoloImpressora.IdealPad:
                        ProtocoloComunicacao = new ImpressorIDEALPAD();
                        ((ImpressorIDEALPAD)ProtocoloComunicacao).OnProntoParaEnviar += new EventHandler(Protocolo_OnProntoParaEnviar);
                        ((ImpressorIDEALPAD)ProtocoloComunicacao).OnErroProtocolo += new ErroProtocoloEventHandler(Impressora_OnErroProtocolo);
                        ((ImpressorIDEALPAD)ProtocoloComunicacao).OnErroNoEstado += new ErroEstadoImpressorEventHandler(Impressor_OnErroNoEstado);
                        ((ImpressorIDEALPAD)ProtocoloComunicacao).SetIP(IP);
                        ExecutaProtocolo_TermicaIdealPAD();
                        break;

                    // Lorvitec_L42 creates no protocol object and EnviaDados ignores it, so nothing
                    // is printed.
                    case ProtocoloImpressora.Lorvitec_L42:
                        break;
                }
            }
        }

        /// <summary>
        /// Fecha a comunicação depois de cada impressão
        /// </summary>
        public bool DesconectarAposImpressao { get; set; }

        /// <summary>
        /// Tratamento do estado de erro informado pela impressora
        /// </summary>
        /// <param name="send">Quem</param>
        /// <param name="e">Estado da impressora</param>
        private void Impressor_OnErroNoEstado(Object send, EstadoDoImpressor e)
        {
            // The first flag set in this order decides the reported problem; if none is set,
            // ErroNoProtocolo is reported.
            TimerProtocolo.Enabled = false;
            ProblemaDoImpressor problema = ProblemaDoImpressor.ErroNoProtocolo;
            if (e.BusyPrinting)
                problema = ProblemaDoImpressor.BusyPrinting;
            else if (e.InterpreterBusy)
                problema = ProblemaDoImpressor.InterpreterBusy;
            else if (e.LabelPresented)
                problema = ProblemaDoImpressor.LabelPresented;
            else if (e.PaperOut)
                problema = ProblemaDoImpressor.PaperOut;
            else if (e.PrinterPaused)
                problema = ProblemaDoImpressor.PrinterPaused;
            else if (e.PrintingBatch)
                problema = ProblemaDoImpressor.PrintingBatch;
            else if (e.RibbonOut)
                problema = ProblemaDoImpressor.RibbonOut;
            else if (e.BadRam)
                problema = ProblemaDoImpressor.BadRam;
            else if (e.UnderTemp)
                problema = ProblemaDoImpressor.UnderTemperature;
            else if (e.OverTemp)
                problema = ProblemaDoImpressor.OverTemperature;
            else if (e.HeadUP)
                problema = ProblemaDoImpressor.HeadUp;
            TrataErroImpressao(problema);
        }

        /// <summary>
        /// Indica se o protocolo atual é de impressora Lorvitec
        /// </summary>
        /// <returns>Verdadeiro para protocolos Lorvitec</returns>
        private bool EhImpressoraLorvitec()
        {
            bool ret = false;
            switch (padraoProtocolo)
            {
                case ProtocoloImpressora.LORVITEC_BK_T681:
                case ProtocoloImpressora.PAINEL_BK_T681_CSE111:
                case ProtocoloImpressora.PAINEL_BK_T681_CSE488:
                case ProtocoloImpressora.IG202:
                case ProtocoloImpressora.IGM02:
                    ret = true;
                    break;
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Atualiza a lista de status quando o protocolo informa o status da impressora
        /// </summary>
        /// <param name="send">Quem</param>
        /// <param name="e">Evento</param>
        private void Protocolo_OnStatusDisponivel(Object send, EventArgs e)
        {
            ListaStatus.Clear();
            // The status list is cleared on every status event, but it is only refilled and the
            // event raised for Lorvitec protocols.
            if (EhImpressoraLorvitec())
            {
                ListaStatus.AddRange(((ImpLorvitecBKT681Base)ProtocoloComunicacao).ListaStatus);
                if (OnStatusDisponivel != null)
                    OnStatusDisponivel(this, new EventArgs());
            }
        }

        /// <summary>
        /// Ajusta as linhas ao limite de colunas da impressora
        /// </summary>
        /// <param name="dados">Dados a serem enviados</param>
        /// <returns>Dados ajustados</returns>
        private string TrataLimiteLinha(string dados)
        {
            string retorno = string.Empty;
            // Drabevio451AT data is sent as given, with no wrapping or cutting; only the final newline
            // is added.
            if (PadraoProtocolo == ProtocoloImpressora.Drabevio451AT)
            {
                retorno = dados;
            }
            else if (LimiteLinha == LimiteLinhaImpressora.QuebrarLinha)
            {
                int coluna = 1;
                for (int i = 0; i < dados.Length; i++)
                {
                    // Wrap mode starts a new line at a carriage return or once 38 characters have
                    // been written; the character that reaches the limit is kept, so full lines
                    // are 39 characters. A "\r\n" pair counts as one break, and a bare "\r" also
                    // becomes "\r\n".
                    if (dados[i] == '\r' || coluna == 39)
                    {
                        if (dados[i] != '\r')
                            retorno += dados[i];
                        // Column restarts at 1, as for the first line, so every line holds the
                        // same number of characters.
                        coluna = 1;
                        // The "\n" of a "\r\n" pair is skipped so the pair does not give two
                        // breaks.
                        if (i + 1 < dados.Length && dados[i + 1] == '\n')
                            i++;
                        retorno += "\r\n";
                    }
                    else
                    {
                        retorno += dados[i];
                        coluna++;
                    }
                }
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                StringReader leitor = new StringReader(dados);
                string linha = leitor.ReadLine();
                while (linha != null)
                {
                    // Cut mode drops blank lines and cuts each line to its first 39 characters;
                    // the rest of the line is discarded. Example: a 50-character line becomes 39
                    // characters and a newline.
                    if (linha != string.Empty)
                    {
                        if (linha.Length > 39)
                            sb.Append(linha, 0, 39).AppendLine();
                        else
                            sb.AppendLine(linha);
                    }
                    linha = leitor.ReadLine();
                }
                retorno = sb.ToString();
            }

            // The result always ends in a newline when it is not empty; empty input stays empty.
            if (retorno.Length > 0 && retorno[retorno.Length - 1] != '\n')
                retorno += "\r\n";

            return retorno;
        }

        /// <summary>
        /// Define os dados  serem enviados para a impressora juntamente com o protocolo da mesma
        /// </summary>
        /// <param name="dados">Dados a serem enviados</param>
        public void EnviaDados(string dados)
        {
            switch (PadraoProtocolo)
            {
                case ProtocoloImpressora.Drabevio451:
                case ProtocoloImpressora.Drabevio451IndCfg20:
                case ProtocoloImpressora.Drabevio451IndCfg28:
                case ProtocoloImpressora.Drabevio451AT:
                case ProtocoloImpressora.Drabevio451MWS:
                    ExecutaProtocolo_Drabevio451(dados);
                    break;

                case ProtocoloImpressora.Generico:
                    ExecutaProtocolo_Generico(dados);
                    break;

                case ProtocoloImpressora.Bematech:
                    ExecutaProtocolo_Bematech(dados);
                    break;

                case ProtocoloImpressora.LORVITEC_BK_T681:
                case ProtocoloImpressora.PAINEL_BK_T681_CSE111:
                case ProtocoloImpressora.PAINEL_BK_T681_CSE488:
                case ProtocoloImpressora.IG202:
                case ProtocoloImpressora.IGM02:
                    ExecutaProtocolo_LORVITEC_BK_T681(dados);
                    break;

                case ProtocoloImpressora.Datamax_DPL:
                    ExecutaProtocolo_Datamax_DPL(dados);
                    break;

                case ProtocoloImpressora.Zebra_ZPL2:
                    ExecutaProtocolo_Zebra_ZPL2(dados);
                    break;

                case ProtocoloImpressora.IdealPad:
                    GeraEscritaImpressor_Template_Automacao(dados);
                    break;
                case ProtocoloImpressora.Lorvitec_L42:
                    break;

            }
        }

        /// <summary>
        /// Trata os dados antes do envio para impressora upp templete solicitado
        /// </summary>
        /// <param name="dados">Dados a serem enviados</param>
        private void GeraEscritaImpressor_Template_Automacao(string dados)
        {
            if (dados.Length > 0)
            {                
                ((ImpressorIDEALPAD)ProtocoloComunicacao).SetTemplate(dados);
                // The IdealPad job is split into up to three messages, each queued and then sent
                // at once: template, then footer if there is one, then the print trigger. The
                // order must stay template, footer, trigger.
                bool desconectar = DesconectarAposImpressao;
                DesconectarAposImpressao = false;
                try
                {
                    lock (dadosParaApagarImpressora)
                        dadosParaApagarImpressora.Add(((ImpressorIDEALPAD)ProtocoloComunicacao).GetTemplate());

                    //enviando mensagem 1
                    Protocolo_OnProntoParaEnviar(this, new EventArgs());
                    var sFooter = ((ImpressorIDEALPAD)ProtocoloComunicacao).GetFooter();
                    if (0 < sFooter.Length)
                    {
                        //caso tenha Footer -> mensagem 2
                        lock (dadosParaApagarImpressora)
                            dadosParaApagarImpressora.Add(sFooter);
                        Protocolo_OnProntoParaEnviar(this, new EventArgs());
                    }
                }
                finally
                {
                    DesconectarAposImpressao = desconectar;
                }

                //trigger para imprimir (mensagem 3)
                lock (dadosParaApagarImpressora)
                    dadosParaApagarImpressora.Add(((ImpressorIDEALPAD)ProtocoloComunicacao).GetTrigger());
                Protocolo_OnProntoParaEnviar(this, new EventArgs());
            }
        }

        /// <summary>
        /// Trata os dados antes do envio para Zebra
        /// </summary>
        /// <param name="dados">Dados a serem enviados</param>
        private void ExecutaProtocolo_Zebra_ZPL2(string dados)
        {
            if (ImpressaoSemVerificacao)
            {
                Envia_Simples(dados);
                return;
            }

            // The label is queued and a status query is sent first; the label only goes out when
            // the protocol signals ready from the reply.
            lock (dadosParaApagarImpressora)
                dadosParaApagarImpressora.Add(dados);
            // Zebra passes true and Datamax passes false as the second argument to the same send
            // call; keep each protocol's value.
            if (!EnviaMensagemSemProtocolo(ImpressorZebra.CheckStatus, true, 1024))
            {
                TimerProtocolo.Enabled = false;
                TrataErroImpressao();
            }
            else
            {
                // Restarting the timer gives the status reply a fresh 30 s before a Timeout is
                // raised.
                TimerProtocolo.Enabled = false;
                TimerProtocolo.Enabled = true;
            }
        }

        /// <summary>
        /// Trata os dados antes do envio para Datamax
        /// </summary>
        /// <param name="dados">Dados a serem enviados</param>
        private void ExecutaProtocolo_Datamax_DPL(string dados)
        {
            if (ImpressaoSemVerificacao)
            {
                Envia_Simples(dados);
                return;
            }

            lock (dadosParaApagarImpressora)
                dadosParaApagarImpressora.Add(dados);
            if (!EnviaMensagemSemProtocolo(ImpressorDatamax.CheckStatus, false, 1024))
            {
                TimerProtocolo.Enabled = false;
                TrataErroImpressao();
            }
            else
            {
                TimerProtocolo.Enabled = false;
                TimerProtocolo.Enabled = true;
            }
        }

        /// <summary>
        /// Tratamento do erro de impressão
        /// </summary>
        private void TrataErroImpressao()
        {
            // A failed send both adds ErroComunicacao to ListaStatus and raises FalhaDeConexao.
            ListaStatus.Add(EnumStatusPossiveisImpressoraTermica.ErroComunicacao);
            TrataErroImpressao(ProblemaDoImpressor.FalhaDeConexao);
        }

        /// <summary>
        /// Protocolo LORVITEC BK-T681
        /// </summary>
        /// <param name="dados">Dados a serem enviados</param>
        private void ExecutaProtocolo_LORVITEC_BK_T681(string dados)
        {
            try
            {
                // Lorvitec and Bematech send at once, with no queue or timer; only an exception
                // during the send goes to OnErroProtocolo.
                if (EnviaMensagemPeriferico(dados.ToCharArray(), true, 512))
                    TrataMensagemEnviadaComSucesso();
                else
                    TrataErroImpressao();
            }
            catch (Exception ex)
            {
                if (OnErroProtocolo != null)
                {
                    ErroProtocoloEventArgs e = new ErroProtocoloEventArgs();
                    e.ExcecaoGerada = ex;
                    e.TipoErro = TipoErroProtocolo.Desconhecido;
                    OnErroProtocolo(this, e);
                }
            }
        }

        /// <summary>
        /// Protocolo Bematech
        /// </summary>
        /// <param name="dados">Dados a serem enviados</param>
        private void ExecutaProtocolo_Bematech(string dados)
        {
            try
            {
                if (EnviaMensagemPeriferico(dados.ToCharArray()))
                    TrataMensagemEnviadaComSucesso();
                else
                    TrataErroImpressao();
            }
            catch (Exception ex)
            {
                if (OnErroProtocolo != null)
                {
                    ErroProtocoloEventArgs e = new ErroProtocoloEventArgs();
                    e.ExcecaoGerada = ex;
                    e.TipoErro = TipoErroProtocolo.Desconhecido;
                    OnErroProtocolo(this, e);
                }
            }
        }

        /// <summary>
        /// Tratamento generico de mensagem
        /// </summary>
        /// <param name="dados">Dados a serem enviados</param>
        private void ExecutaProtocolo_Generico(string dados)
        {
            Envia_Simples(dados);
        }

        /// <summary>
        /// Protocolo Drabevio451, com ajustes de acordo com os principais modelos
        /// </summary>
        /// <param name="dados">Dados a serem enviados</param>
        private void ExecutaProtocolo_Drabevio451(string dados)
        {
            // Configurando Indicadores -2 tem algumas caracteristicas diferentes
            if (this.PadraoProtocolo != ProtocoloImpressora.Drabevio451IndCfg20 && AguardaConfirmacao)
            {
                // Disabling before enabling restarts the countdown from zero, so a job that
                // arrives while an earlier one is waiting gets the full 30 s.
                TimerProtocolo.Enabled = false;
                TimerProtocolo.Enabled = true;
                // With confirmation on, the job is only queued and the timer restarted; the data
                // goes out later, when the protocol raises its ready-to-send event or
                // IndicaQueImpressorPodeImprimir is called. If nothing arrives within 30 s, the
                // queue is dropped and a Timeout error is raised.
                lock (dadosParaApagarImpressora)
                    dadosParaApagarImpressora.Add(TrataLimiteLinha(dados));
                return;
            }
            if (EnviaMensagemPeriferico(TrataLimiteLinha(dados), false, 1024))
                TrataMensagemEnviadaComSucesso();
            else
                TrataErroImpressao();
        }

        /// <summary>
        /// Esse metodo se aplica para manter uma mesma interface com todas os tipos de impressoras
        /// Drabevio451IndCfg20 só imprime quando o indicador estiver ligado
        /// As demais impressoras sempre podem imprimir a qualquer momento se o usuario inicializar a comunicação
        /// </summary>
        public void IndicaQueImpressorPodeImprimir()
        {
            // For Drabevio451IndCfg20 the caller calls this when the indicator is on; for queued
            // protocols it sends the next waiting job.
            Protocolo_OnProntoParaEnviar(this, new EventArgs());
        }


        /// <summary>
        /// Tratamento dos Dados de Erro de Protocolo da Impressora
        /// </summary>
        /// <param name="send">Quem</param>
        /// <param name="e">Dados para impressao</param>
        private void Impressora_OnErroProtocolo(Object send, ErroProtocoloEventArgs e)
        {
            TimerProtocolo.Enabled = false;
            // Protocol errors become a print error only when this instance waits for confirmation
            // and verification is on; otherwise only errors that carry an exception are reported,
            // through OnErroImpressaoExcecao.
            if (this.AguardaConfirmacao && !ImpressaoSemVerificacao)
            {
                if (OnErroProtocolo != null)
                    OnErroProtocolo(this, e);
                TrataErroImpressao(ProblemaDoImpressor.ErroNoProtocolo);
            }
            // This is a separate check, so an error with an exception under confirmation raises
            // both the protocol error events and the exception event.
            if (e.ExcecaoGerada != null)
                TrataErroImpressao(e.TipoErro, e.ExcecaoGerada);
        }

        /// <summary>
        /// Tratamento dos dados do erro de impressão
        /// </summary>
        /// <param name="Erro">Tipo do erro de impressão</param>
        private void TrataErroImpressao(ProblemaDoImpressor Erro)
        {
            TimerProtocolo.Enabled = false;
            // Any error discards every queued job, so a later ready signal sends nothing left over
            // from the failed job.
            lock (dadosParaApagarImpressora)
                dadosParaApagarImpressora.Clear();
            if (OnErroImpressao != null)
            {
                ErroImpressaoEventArgs erro = new ErroImpressaoEventArgs();
                erro.tipoErro = Erro;
                OnErroImpressao(this, erro);
            }
            TentaDesconectarImpressora();
        }

        private void TrataErroImpressao(TipoErroProtocolo Erro, Exception ExcecaoGerada)
        {
            TimerProtocolo.Enabled = false;
            lock (dadosParaApagarImpressora)
                dadosParaApagarImpressora.Clear();
            if (OnErroImpressaoExcecao != null)
            {
                ErroImpressaoExcexaoEventArgs erro = new ErroImpressaoExcexaoEventArgs();
                erro.tipoErro = Erro;
                erro.ExcecaoGerada = ExcecaoGerada;
                OnErroImpressaoExcecao(this, erro);
            }
            TentaDesconectarImpressora();
        }
        #region Eventos de aguarde feedback

        /// <summary>
        /// Evento para aguardar o retorno da impressora e impressora pode receber dados novamente
        /// </summary>
        /// <param name="send">Quem</param>
        /// <param name="e">Evento</param>
        private void Protocolo_OnProntoParaEnviar(Object send, EventArgs e)
        {
            // The timer stops first, so a wait that is answered is not later reported as a
            // Timeout.
            TimerProtocolo.Enabled = false;
            if (dadosParaApagarImpressora.Count > 0)
            {

                // Entries go out in FIFO order, one per ready signal; each signal sends at most
                // one entry, so a queue of three needs three signals.
                lock (dadosParaApagarImpressora)
                {
                    if (dadosParaApagarImpressora.Count == 0)
                        return;
                    Dadosaenviar = dadosParaApagarImpressora[0];
                    dadosParaApagarImpressora.RemoveAt(0);
                }

                if (EnviaMensagemPeriferico(Dadosaenviar.ToCharArray(), true, 512))
                {
                    TrataMensagemEnviadaComSucesso();
                }
                else
                {
                    TrataErroImpressao();
                }
                Dadosaenviar = string.Empty;
            }
        }

        /// <summary>
        /// Evento para pesquisar o retorno de estado da maquina
        /// </summary>
        /// <returns>Retorna a situação da impressora</returns>
        public List<EnumStatusPossiveisImpressoraTermica> ObtemStatusImpressor()
        {
            List<EnumStatusPossiveisImpressoraTermica> retorno = new List<EnumStatusPossiveisImpressoraTermica>();
            if (EhImpressoraLorvitec())
            {
                // The status query waits up to 3 s on the calling thread.
                EnviaStatusLorvitec(((ImpLorvitecBKT681Base)ProtocoloComunicacao).BKCommand_GetStatus(), false);
                retorno.AddRange(((ImpLorvitecBKT681Base)ProtocoloComunicacao).ListaStatus);
            }
            else
            {
                // Protocols other than Lorvitec get a single ErroImpressoraSemFuncionalidade entry
                // instead of a status.
                retorno = new List<EnumStatusPossiveisImpressoraTermica>();
                retorno.Add(EnumStatusPossiveisImpressoraTermica.ErroImpressoraSemFuncionalidade);
            }
            return retorno;
        }

        /// <summary>
        /// Metodo de realiza impressao usanda protocolo de impressora lorvitec
        /// </summary>
        /// <param name="dadosParaImpressao">Solicitação de impressão</param>
        /// <returns>Ocorria algum erro durante o processo</returns>
        public List<EnumStatusPossiveisImpressoraTermica> RealizaImpressaoSincrona(string dadosParaImpressao)
        {
            List<EnumStatusPossiveisImpressoraTermica> retorno = new List<EnumStatusPossiveisImpressoraTermica>();
            if (EhImpressoraLorvitec())
            {
                // The job is sent only if the first status query reports ready; if the job itself
                // fails, a second status query refreshes the list, so the caller gets the
                // printer's current state rather than a stale one.
                if (EnviaStatusLorvitec(((ImpLorvitecBKT681Base)ProtocoloComunicacao).BKCommand_GetStatus(), false))
                {
                    if (!EnviaStatusLorvitec(dadosParaImpressao, true))
                        EnviaStatusLorvitec(((ImpLorvitecBKT681Base)ProtocoloComunicacao).BKCommand_GetStatus(), false);
                }
                retorno.AddRange(((ImpLorvitecBKT681Base)ProtocoloComunicacao).ListaStatus);
            }
            else
            {
                retorno = new List<EnumStatusPossiveisImpressoraTermica>();
                retorno.Add(EnumStatusPossiveisImpressoraTermica.ErroImpressoraSemFuncionalidade);
            }
            return retorno;
        }

        /// <summary>
        /// Metodo de verifica libera impressora e estado de impressão
        /// </summary>
        /// <param name="dadosParaImpressao">Dados para serem impressos</param>
        /// <param name="resetCaractereControle">Verifica para se usar ou não caracteres de controle</param>
        /// <returns>Verificação de sucesso do processo</returns>
        private bool EnviaStatusLorvitec(string dadosParaImpressao, bool resetCaractereControle)
        {
            ((ImpLorvitecBKT681Base)ProtocoloComunicacao).LimpaStatus();
            ((ImpLorvitecBKT681Base)ProtocoloComunicacao).UtilizaCaracteresControle = resetCaractereControle;
            // The status list is cleared before the send, so only replies to this command can
            // satisfy the loop below.
            EnviaDados(dadosParaImpressao);
            DateTime dtInicio = DateTime.Now;

            bool sucesso = false;

            do
            {
                // Success needs the status list to hold exactly one entry, either ready or low
                // paper; any extra status, or an empty list, keeps the loop polling until the 3000
                // ms window ends.
                if (((ImpLorvitecBKT681Base)ProtocoloComunicacao).ListaStatus.Count == 1 && ((ImpLorvitecBKT681Base)ProtocoloComunicacao).ListaStatus.Contains(EnumStatusPossiveisImpressoraTermica.ImpressorPronto))
                {
                    sucesso = true;                    
                }
                else if (((ImpLorvitecBKT681Base)ProtocoloComunicacao).ListaStatus.Count == 1 && ((ImpLorvitecBKT681Base)ProtocoloComunicacao).ListaStatus.Contains(EnumStatusPossiveisImpressoraTermica.PapelAcabando))
                {
                    sucesso = true;
                }
                else
                {
                    sucesso = false;
                }
                // The loop runs on the calling thread, so DoEvents lets queued messages, including
                // the printer's replies, be processed while the loop waits; without it the window
                // could pass with the status list never updated.
                Application.DoEvents();
                if (sucesso)
                    break;

            } while ((DateTime.Now - dtInicio).TotalMilliseconds < 3000);

            return sucesso;
        }

        #endregion


        /// <summary>
        /// Envia a configuração inicial para a termica Idealpad
        /// </summary>
        private void ExecutaProtocolo_TermicaIdealPAD()
        {
            EnviaMensagemPeriferico(((ImpressorIDEALPAD)ProtocoloComunicacao).SetTemplate(), true, 512);
        }

        /// <summary>
        /// Pega a etiqueta de teste para modelo de impressora
        /// </summary>
        /// <returns>Retorna dados da Etiqueta sendo mensagens da T681</returns>
        public string EtiquetaDeTeste()
        {
            switch (PadraoProtocolo)
            {
                case ProtocoloImpressora.Drabevio451:
                case ProtocoloImpressora.Drabevio451IndCfg20:
                case ProtocoloImpressora.Drabevio451IndCfg28:
                case ProtocoloImpressora.Drabevio451AT:
                case ProtocoloImpressora.Drabevio451MWS:
                    return ImpDrabevio451.EtiquetaTeste();

                case ProtocoloImpressora.Generico:
                    return string.Empty;

                case ProtocoloImpressora.Bematech:
                    return string.Empty;

                case ProtocoloImpressora.LORVITEC_BK_T681:
                case ProtocoloImpressora.PAINEL_BK_T681_CSE111:
                case ProtocoloImpressora.PAINEL_BK_T681_CSE488:
                    return string.Empty;

                case ProtocoloImpressora.Datamax_DPL:
                    return ImpressorDatamax.EtiquetaTeste();

                case ProtocoloImpressora.Zebra_ZPL2:
                    return ImpressorZebra.EtiquetaTeste();
            }
            // Protocols without a test label return an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Envia mensagem apenas validada no protocolo
        /// </summary>
        /// <param name="dado">Mensagem a ser enviada</param>
        private void Envia_Simples(string dado)
        {
            if (!EnviaMensagemPeriferico(dado, true, 512))
                TrataErroImpressao();
            else
                TrataMensagemEnviadaComSucesso();
        }
    }
}
