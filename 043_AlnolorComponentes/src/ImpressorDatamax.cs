using System;
using System.Threading;

namespace Alnolor.Componentes
{
    public class ImpressorDatamax : Protocolo
    {
        /// <summary>
        /// Status request: SOH followed by "H1;".
        /// </summary>
        public static readonly string CheckStatus = Convert.ToChar(0x01).ToString() + @"H1;";

        /// <summary>
        /// Public struct field, so TrataPacotes updates this instance in place and the same value
        /// is passed to OnErroNoEstado.
        /// </summary>
        public EstadoDoImpressor EstadosDoImpressor;

        /// <summary>
        /// Evento que indica que a impressora está com problemas
        /// </summary>
        public event ErroEstadoImpressorEventHandler OnErroNoEstado;

        /// <summary>
        /// Evento gerado quando ocorre erro no protocolo
        /// </summary>
        public event ErroProtocoloEventHandler OnErroProtocolo;

        /// <summary>
        /// Evento que indica que a impressora está pronta para receber
        /// </summary>
        public event EventHandler OnProntoParaEnviar;

        private int countStatus;
        private byte[] estadoDaImpressora = new byte[8];

        /// <summary>
        /// Constructor da classe, este inicializa a máquina de estados da classe.
        /// </summary>
        public ImpressorDatamax()
            : base()
        {
            this.maquina = GatilhoMaquinaDeEstados;
        }

        /// <summary>
        /// Metodo que reinicia a máquina de estados da bilbioteca para o estado original.
        /// Este método é utilizado quando ocorre algum erro na comunicação e é necessário
        /// voltar ao estado original da biblioteca.
        /// </summary>
        public void ReiniciaMarquina()
        {
            // Only the counter is cleared; the old bytes stay in the buffer but are overwritten
            // before they are read again.
            this.countStatus = 0;
        }

        #region Maquina de estados

        /// <summary>
        /// Máquina de estados que gerencia a comunicação da biblioteca para
        /// com a impressora.
        /// </summary>
        /// <param name="b">Byte que está chegando na porta de comunicação</param>
        private void GatilhoMaquinaDeEstados(byte b)
        {
            try
            {
                // CR ends the reply; it is checked first, so a full 8-byte reply is parsed before
                // the overflow check applies.
                if (b == 0x0D) //Chegou o final do pacote
                {
                    this.TrataPacotes();
                    this.ReiniciaMarquina();
                }
                else
                    if (this.countStatus > 7) //Pacote maior que o esperado, encerrando o estado
                {
                    this.GeraErroProtocolo(null);
                    this.ReiniciaMarquina();
                }
                else
                        if (b == Convert.ToByte('N') || b == Convert.ToByte('Y')) //Só adiciona no pacote caso seja os bytes validos
                {
                    this.estadoDaImpressora[this.countStatus] = b;
                    this.countStatus++;
                }
            }
            catch (Exception e)
            {
                if (e is ThreadAbortException)
                {
                    if (this.IgnoraErroDeAbortDaThread == false)
                    {
                        this.GeraErroProtocolo(e);
                    }
                    // After an abort the reply is discarded; other exceptions leave the partial
                    // reply in place.
                    this.ReiniciaMarquina();
                }
                else
                {
                    this.GeraErroProtocolo(e);
                }
            }
        }

        /// <summary>
        /// Evento que gera informações sobre o erro ocorrido no protocolo.
        /// </summary>
        /// <param name="e">Entidade com informções do erro</param>
        private void GeraErroProtocolo(Exception e)
        {
            if (this.OnErroProtocolo != null)
            {
                ErroProtocoloEventArgs ev;
                ev = new ErroProtocoloEventArgs();
                ev.TipoErro = TipoErroProtocolo.Desconhecido;
                ev.ExcecaoGerada = e;
                this.OnErroProtocolo(this, ev);
            }
        }

        /// <summary>
        /// Método que trata o estado na janela de dados.
        /// </summary>
        private void TrataPacotes()
        {
            // A reply with fewer than 8 flags is rejected; the caller resets the counter
            // afterwards in either case.
            if (countStatus < 8) //Recebeu muito pouco estado inválido
            {
                this.GeraErroProtocolo(null);
                return;
            }
            //Verificando os bytes recebidos que indicam o estado da impressora
            this.EstadosDoImpressor.BusyPrinting = (Convert.ToChar(this.estadoDaImpressora[0]) == 'Y' ||
                                                    Convert.ToChar(this.estadoDaImpressora[4]) == 'Y');

            this.EstadosDoImpressor.PaperOut = (Convert.ToChar(this.estadoDaImpressora[1]) == 'Y');

            this.EstadosDoImpressor.RibbonOut = (Convert.ToChar(this.estadoDaImpressora[2]) == 'Y');

            this.EstadosDoImpressor.PrintingBatch = (Convert.ToChar(this.estadoDaImpressora[3]) == 'Y');

            this.EstadosDoImpressor.PrinterPaused = (Convert.ToChar(this.estadoDaImpressora[5]) == 'Y');

            this.EstadosDoImpressor.InterpreterBusy = (Convert.ToChar(this.estadoDaImpressora[6]) == 'Y');

            // Exactly one of the two events is raised for each valid reply, depending on the ready
            // state.
            if (this.EstadosDoImpressor.PrinterReady())
            {
                if (this.OnProntoParaEnviar != null)
                    this.OnProntoParaEnviar(this, new EventArgs());
            }
            else
            {
                if (this.OnErroNoEstado != null)
                    this.OnErroNoEstado(this, this.EstadosDoImpressor);
            }

        }

        #endregion

        public static string EtiquetaTeste()
        {
            return Textos.prtTst6 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst7 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst8 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst9 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst10 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst11 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst12 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst13 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst14 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst15 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst16 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst17 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst18 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst19 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst20 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst21 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst22 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst23 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst24 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst25 + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() +
                    Textos.prtTst26;
        }
    }
}
