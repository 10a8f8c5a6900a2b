/*
 * Drives a serial tag reader as a chain of request and reply steps. Each send step first stores in
 * maquinaResposta the handler for the reply it expects, and
 * LeitorMarkTraceV2Serial_OnLeituraPronta hands each parsed reply to that handler, which then
 * sends the next request. Raw bytes arrive through OnDadosProntos into DadosProntos, which stamps
 * ultimoEnvio and feeds the protocol object. A 500 ms timer restarts the chain through
 * InicializaMaquinaGeral whenever more than 2 s pass without incoming data, and this is also how
 * the chain starts the first time. After optional power and mode setup, each round clears the tag
 * buffer, runs an inventory, fetches a tag when one is reported, and raises OnLeituraPronta for
 * new tag values, with repeats filtered out.
 */
using System;
using System.Threading;
using Alnolor.Componentes;
using System.Timers;
using System.Collections.Generic;
using Alnolor.Componentes.Leitores.Tag.MarkTraceV3; 

namespace Alnolor.Componentes
{
    public class LeitorMarkTraceV2 : Periferico
    {
        #region Fields
        /// <summary>
        /// Together with ultimaMensagemLidaHora, this holds the last tag value raised, so
        /// VerificaLeituraMensagemOut can drop repeats.
        /// </summary>
        private string ultimaMensagemLida = string.Empty;
        private DateTime ultimaMensagemLidaHora = DateTime.Now;
        /// <summary>
        /// Power value last sent to the reader. It is null until the first send, so the first
        /// initialization, with Potencia at 24, always sends power.
        /// </summary>
        private int? ultimaPotencia = null;
        /// <summary>
        /// Time of the last data received through DadosProntos. Polling restarts the chain once
        /// this is more than 2000 ms old. It starts at DateTime.MinValue, so the first tick
        /// triggers initialization.
        /// </summary>
        private DateTime ultimoEnvio;
        /// <summary>
        /// Time of the last clear-buffer send, which SendClearIdBuffer uses to keep those sends at
        /// least 250 ms apart.
        /// </summary>
        private DateTime ultimoEnvioMensagemTags;
        private readonly System.Timers.Timer _polling;
        private int portaLeitura;
        private bool novaMensagemRecebida = false;
        /// <summary>
        /// Window in seconds during which the same tag value is not raised again; the constructor
        /// sets it to 3.
        /// </summary>
        private int segundosProximoEnvio = 0;
        private int? potencia = 24;
        
        private LeitorEventHandler onLeituraPronta;

        /// <summary>
        /// Reply handler for the current step. Each send step assigns it before sending, so the
        /// reply reaches the matching handler. It is protected, so derived classes can also steer
        /// the chain.
        /// </summary>
        protected FuncaoMaquinaEstadoArrayBites maquinaResposta;

        private System.ComponentModel.IContainer components;
        #endregion Fields

        #region Inicialização
        public LeitorMarkTraceV2()
        {
            this.SegundosProximoEnvio = 3;
            // Removing the handler before adding it keeps DadosProntos subscribed only once.
            OnDadosProntos -= new DadosProtocoloEventHandler(DadosProntos);
            OnDadosProntos += new DadosProtocoloEventHandler(DadosProntos);
            _polling = new System.Timers.Timer();
            _polling.Elapsed -= new ElapsedEventHandler(Polling);
            _polling.Elapsed += new ElapsedEventHandler(Polling);
            // The timer ticks every 500 ms on a thread-pool thread and starts at once.
            _polling.Interval = 500;
            _polling.Enabled = true;
        }
        #endregion Inicialização

        #region Inicializa Comunicacao
        internal void AtualizaUltimoEnvio()
        {
            ultimoEnvio = DateTime.Now;
        }

        /// <summary>
        /// Disables the timer while running, so a slow restart cannot overlap the next tick. The
        /// finally block re-enables it even if initialization throws.
        /// </summary>
        private void Polling(Object source, EventArgs e)
        {
            _polling.Enabled = false;
            try
            {
                TimeSpan tsEntreEventos = DateTime.Now.Subtract(ultimoEnvio);
                if (tsEntreEventos.TotalMilliseconds > 2000)
                {
                    InicializaMaquinaGeral();
                }
            }
            finally
            {
                _polling.Enabled = true;
            }
        }


        #endregion Inicializa Comunicacao
        #region Eventos
        public int PortaLeitura
        {
            get { return portaLeitura; }
            set { portaLeitura = value; }
        }
        public bool NovaMensagemRecebida
        {
            get { return novaMensagemRecebida; }
            set { novaMensagemRecebida = value; }
        }
        public int SegundosProximoEnvio
        {
            get { return segundosProximoEnvio; }
            set { segundosProximoEnvio = value; }
        }
        public int? Potencia
        {
            get { return potencia; }
            set { potencia = value; }
        }
        #region Leitura
        /// <summary>
        /// Lock-free add and remove: each reads the current delegate, builds the combined or
        /// reduced one, and retries CompareExchange until no other thread has changed the field in
        /// between.
        /// </summary>
        public event LeitorEventHandler OnLeituraPronta
        {
            add
            {
                LeitorEventHandler handler = this.onLeituraPronta;
                LeitorEventHandler onLeituraPronta2;
                do
                {
                    onLeituraPronta2 = handler;
                    LeitorEventHandler value2 = (LeitorEventHandler)Delegate.Combine(onLeituraPronta2, value);
                    handler = Interlocked.CompareExchange<LeitorEventHandler>(ref this.onLeituraPronta, value2, onLeituraPronta2);
                }
                while (handler != onLeituraPronta2);
            }
            remove
            {
                LeitorEventHandler handler = this.onLeituraPronta;
                LeitorEventHandler onLeituraPronta2;
                do
                {
                    onLeituraPronta2 = handler;
                    LeitorEventHandler value2 = (LeitorEventHandler)Delegate.Remove(onLeituraPronta2, value);
                    handler = Interlocked.CompareExchange<LeitorEventHandler>(ref this.onLeituraPronta, value2, onLeituraPronta2);
                }
                while (handler != onLeituraPronta2);
            }
        }

        /// <summary>
        /// Raises OnLeituraPronta unless the value equals the last raised one and fewer than
        /// SegundosProximoEnvio seconds have passed since it was raised. Example with 3 s: tag A at
        /// 0 s is raised, A again at 2 s is dropped, A at 3 s is raised, and tag B at any time is
        /// raised. When there are no subscribers, nothing is recorded.
        /// </summary>
        private void VerificaLeituraMensagemOut(LeitorEventArgs mensLida)
        {
            LeitorEventHandler handler = this.onLeituraPronta;
            if (handler != null)
            {
                bool gerarNovoEvento = true;
                if (ultimaMensagemLida == mensLida.DadoLido)
                {
                    gerarNovoEvento = DateTime.Now >= ultimaMensagemLidaHora.AddSeconds(SegundosProximoEnvio);
                }

                if (gerarNovoEvento)
                {
                    ultimaMensagemLida = mensLida.DadoLido;
                    handler.Invoke(this, mensLida);
                    // The time is taken after the handlers return, so the window counts from the
                    // end of the last raise.
                    ultimaMensagemLidaHora = DateTime.Now;
                }
            }
        }

        private void LeituraPronta(object sender, LeitorEventArgs e)
        {
            VerificaLeituraMensagemOut(e);
        }

        #endregion Leitura
        #endregion Eventos

        #region Tratamento Input
        /// <summary>
        /// Creates the protocol object on first use and subscribes to its parsed replies once. It
        /// then either sends the power setup, when Potencia has changed, or goes straight into a
        /// reading round.
        /// </summary>
        public void InicializaMaquinaGeral()
        {
            // Incializa leitor
            if (ProtocoloComunicacao == null)
            {
                ProtocoloComunicacao = new MarkTraceSerialV2();
                (ProtocoloComunicacao as MarkTraceSerialV2).OnLeituraPronta -= new MarkTraceV2EventHandler(LeitorMarkTraceV2Serial_OnLeituraPronta);
                (ProtocoloComunicacao as MarkTraceSerialV2).OnLeituraPronta += new MarkTraceV2EventHandler(LeitorMarkTraceV2Serial_OnLeituraPronta);
            }
            if (!VerificaDefinicaoPotencia())
            {
                PassaPorTodasAsFazesGeral();
            }
        }

        private bool VerificaDefinicaoPotencia()
        {
            bool enviouPotencia = false;

            if (ProtocoloComunicacao is MarkTraceSerialV2)
            {
                int? potenciaLocal = ultimaPotencia;
                int? potenciaAtual = Potencia;
                // True when both nullable values match in HasValue and in value. Any difference,
                // including null against a number, triggers a power send.
                if (!(potenciaLocal .GetValueOrDefault() == potenciaAtual .GetValueOrDefault() & potenciaLocal .HasValue == potenciaAtual .HasValue))
                {
                    enviouPotencia = true;
                    // Set before sending, so the reply, which may arrive on another thread right
                    // after, reaches MaquinaRespostaInicializa. The power reply leads to the mode
                    // message and then to the reading rounds.
                    maquinaResposta = MaquinaRespostaInicializa;
                    EnvioDefinicaoPotencia();
                    // Recorded when sent, not when the reply arrives, so the next restart skips
                    // the power step unless Potencia changes again.
                    ultimaPotencia = Potencia;
                }
            }
            return enviouPotencia;
        }

        private void EnvioDefinicaoPotencia()
        {
            if (ProtocoloComunicacao is MarkTraceSerialV2)
            {
                EnviaMensagemPeriferico((ProtocoloComunicacao as MarkTraceSerialV2).dmx(Potencia));
            }
        }

        /// <summary>
        /// Any reply to the power message, whatever its bytes, moves on to the mode message.
        /// </summary>
        private void MaquinaRespostaInicializa(byte[] mensLida)
        {
            if (ProtocoloComunicacao is MarkTraceSerialV2)
            {
                maquinaResposta = MaquinaRespostaDefineModo;
                EnvioDefinicaoModo();
            }
        }

        private void EnvioDefinicaoModo()
        {
            if (ProtocoloComunicacao is MarkTraceSerialV2)
            {
                EnviaMensagemPeriferico((ProtocoloComunicacao as MarkTraceSerialV2).dmx());
            }
        }

        /// <summary>
        /// Any reply to the mode message starts the reading rounds.
        /// </summary>
        private void MaquinaRespostaDefineModo(byte[] mensLida)
        {
            if (ProtocoloComunicacao is MarkTraceSerialV2)
            {
                PassaPorTodasAsFazesGeral();
            }
        }
        #endregion Tratamento Imput

        #region SendMessage
        /// <summary>
        /// Spins on the clock until at least 250 ms have passed since the previous clear-buffer
        /// send, blocking the calling thread meanwhile. On the first call ultimoEnvioMensagemTags
        /// is DateTime.MinValue, so there is no wait.
        /// </summary>
        protected void SendClearIdBuffer()
        {
            if (ProtocoloComunicacao is MarkTraceSerialV2)
            {
                maquinaResposta = MaquinaRespostaClearTagsBuffer;

                DateTime dataAtual;
                TimeSpan ts;
                do
                {
                    dataAtual = DateTime.Now;
                    ts = dataAtual.Subtract(ultimoEnvioMensagemTags);
                } while (ts.TotalMilliseconds < 250);
                ultimoEnvioMensagemTags = DateTime.Now;

                EnviaMensagemPeriferico((ProtocoloComunicacao as MarkTraceSerialV2).preparaMensagemClearIDBuffer());
            }
        }

        public void SendGetIDAndDelete()
        {
            if (ProtocoloComunicacao is MarkTraceSerialV2)
            {
                EnviaMensagemPeriferico((ProtocoloComunicacao as MarkTraceSerialV2).preparaMensagemGetIDAndDelete());
            }
        }

        public void SendGen2MultiTagInventory()
        {
            if (ProtocoloComunicacao is MarkTraceSerialV2)
            {
                EnviaMensagemPeriferico((ProtocoloComunicacao as MarkTraceSerialV2).preparaMensagemGen2MultiTagInventory());
            }
        }
        #endregion SendMessage

        #region Tratamento Input

        /// <summary>
        /// Every incoming chunk refreshes ultimoEnvio before parsing, so Polling restarts only when
        /// the reader has been silent for over 2 s.
        /// </summary>
        private void DadosProntos(object Sender, DadosProtocoloEventArgs e)
        {
            AtualizaUltimoEnvio();
            if(ProtocoloComunicacao != null) ProtocoloComunicacao.TrataDados(e.Dado);
        }

        /// <summary>
        /// Copies exactly e.Tamanho bytes out of e.Dado and passes them to whichever reply handler
        /// the last send step set. A send step must therefore have set maquinaResposta before any
        /// reply arrives.
        /// </summary>
        public void LeitorMarkTraceV2Serial_OnLeituraPronta(object sender, MarkTraceV2EventArgs e)
        {
            if (ProtocoloComunicacao is MarkTraceSerialV2)
            {
                byte[] dado = new byte[e.Tamanho];
                Buffer.BlockCopy(e.Dado, 0, dado, 0, e.Tamanho);
                maquinaResposta.Invoke(dado);
            }
        }

        /// <summary>
        /// Entry point of each reading round. The two output hooks run first; if either returns
        /// true, nothing else is sent here. Otherwise, when LeituraHabilitada allows it, the
        /// clear-buffer send starts the chain. When it does not, nothing is sent, and the next
        /// round comes from Polling after 2 s of silence.
        /// </summary>
        private void PassaPorTodasAsFazesGeral()
        {
            if (ProtocoloComunicacao is MarkTraceSerialV2)
            {
                if (!SendSetOutGreenPort())
                {
                    if (!SendSetOutRedPort())
                    {
                        if (LeituraHabilitada())
                        {
                            SendClearIdBuffer();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hook that lets derived classes pause reading; the base always allows it.
        /// </summary>
        protected virtual bool LeituraHabilitada()
        {
            return true;
        }

        /// <summary>
        /// Any reply to the clear-buffer message leads to the inventory request.
        /// </summary>
        private void MaquinaRespostaClearTagsBuffer(byte[] mensLida)
        {
            if (ProtocoloComunicacao is MarkTraceSerialV2)
            {
                maquinaResposta = MaquinaRespostaSendGen2Inventory;
                SendGen2MultiTagInventory();
            }
        }

        /// <summary>
        /// Fetches a tag only when PesoMaiorQueZero finds one in the inventory reply; otherwise it
        /// starts a new round.
        /// </summary>
        private void MaquinaRespostaSendGen2Inventory(byte[] mensLida)
        {
            if (ProtocoloComunicacao is MarkTraceSerialV2)
            {
                bool validaBaixaCarga = PesoMaiorQueZero(mensLida);
                if (validaBaixaCarga)
                {
                    maquinaResposta = MaquinaRespostaReadData;
                    SendGetIDAndDelete();
                }
                else
                {
                    PassaPorTodasAsFazesGeral();
                }
            }
        }

        /// <summary>
        /// Byte 2 decides where the flag sits: below 3 there is none and the result is false,
        /// exactly 3 reads byte 4, and above 3 reads byte 5. The result is true only when that byte
        /// is 0x01. Example: byte 2 of 0x05 with byte 5 of 0x01 gives true; byte 2 of 0x02 gives
        /// false without reading further.
        /// </summary>
        private static bool PesoMaiorQueZero(byte[] mensLida)
        {
            bool achou = false;

            byte quantTags = mensLida[2];

            int posicaoInicial = 0;

            
            if (quantTags >= 0x03)
            {
                posicaoInicial = 0x04;
                if (quantTags > 0x03)
                    posicaoInicial = 0x05;
               
                achou = mensLida[posicaoInicial] == 0x01;

            }
            return achou;
        }

        /// <summary>
        /// When byte 4 is 0x01, builds the tag value from bytes 7 through 18 as 24 upper-case hex
        /// digits, each byte padded to two, so 0x0A becomes 0A. The value then passes through the
        /// repeat filter. A new round starts whether or not a tag was read.
        /// </summary>
        private void MaquinaRespostaReadData(byte[] mensLida)
        {
            if (ProtocoloComunicacao is MarkTraceSerialV2)
            {
                if (mensLida[4] == 0x01)
                {
                    LeitorEventArgs mensProcessada = new LeitorEventArgs();
                    mensProcessada.TipoBarcode = TipoBarcode.Indefinido;
                    mensProcessada.DadoLido = string.Empty;

                    for (int i = 0x07; i <= 0x0012; i++)
                    {
                        mensProcessada.DadoLido = mensProcessada.DadoLido + string.Format("{0:X}", mensLida[i]).PadLeft(2, '0');
                    }
                    if (mensProcessada.DadoLido.Trim().Length > 0)
                    {
                                VerificaLeituraMensagemOut(mensProcessada);
                    }
                }
                PassaPorTodasAsFazesGeral();
            }
        }
        #endregion Tratamento Imput

        /// <summary>
        /// Hook run at the start of each round; returning true ends the round there. The base waits
        /// 1 ms and returns false.
        /// </summary>
        public virtual bool SendSetOutGreenPort()
        {
            System.Threading.Thread.Sleep(1);
            return false;
        }

        /// <summary>
        /// Same contract as SendSetOutGreenPort, but checked only when that hook returned false.
        /// </summary>
        public virtual bool SendSetOutRedPort()
        {
            System.Threading.Thread.Sleep(1);
            return false;
        }

        #region IDisposable Support
        /// <summary>
        /// Stops and disposes the polling timer before the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _polling.Stop();
                _polling.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
