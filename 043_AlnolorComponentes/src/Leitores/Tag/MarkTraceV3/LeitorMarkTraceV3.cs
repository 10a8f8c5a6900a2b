/*
 * Runs a serial tag reader as a chain of request and reply steps, with firmware, power and
 * frequency setup on every initialization. When a reply reports an error, it resends the last
 * frame. Each send step sets maquinaResposta before sending, and
 * LeitorMarkTraceV3SerialOnLeituraPronta passes each good reply to it under _sincronia. Incoming
 * bytes go through DadosProntos, which stamps ultimoEnvio, and a 500 ms timer restarts the chain
 * after 2 s of silence. Each reading round clears the tag buffer, asks for the tag count, fetches
 * a tag when the count is positive and raises OnLeituraPronta for new values, while OnLog reports
 * each step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Alnolor.Componentes;
using System.Timers;

namespace Alnolor.Componentes.Leitores.Tag.MarkTraceV3
{
    public class LeitorMarkTraceV3 : Periferico
    {
        #region Campos

        private string ultimaMensagemLida = string.Empty;
        private DateTime ultimaMensagemLidaHora = DateTime.Now;
        private int? ultimaPotencia = null;
        private DateTime ultimoEnvio;
        private DateTime ultimoEnvioMensagemTags;
        /// <summary>
        /// Copy of the last frame sent through EnviaMensagemPeriferico, resent when a reply reports
        /// an error.
        /// </summary>
        private List<byte> ultimoBufferResposta;
        /// <summary>
        /// Counts consecutive error replies; it is reset by a good reply or when it reaches 10.
        /// </summary>
        private int tentativasReenvioResposta = 0;
        private readonly System.Timers.Timer _polling;
        /// <summary>
        /// Lock shared by Polling, reply handling and Dispose, so a timer-driven restart cannot run
        /// in the middle of a reply step. Monitor locks are re-entrant, so restarts from inside a
        /// locked step do not deadlock.
        /// </summary>
        private readonly object _sincronia = new object();
        /// <summary>
        /// Set in Dispose under the lock; a tick that fires afterwards returns without touching the
        /// disposed timer.
        /// </summary>
        private bool _descartado = false;
        private int portaLeitura;
        private bool novaMensagemRecebida = false;
        private int segundosProximoEnvio = 0;
        private int? potencia = 24;
        /// <summary>
        /// Both events start as empty delegates, so they can be invoked without a null check.
        /// </summary>
        private LeitorEventHandler onLeituraPronta = delegate { };
        private LeitorMarkTraceV3LogEventHandler onLog = delegate { };

        private FuncaoMaquinaEstadoArrayBites maquinaResposta;

        private System.ComponentModel.IContainer components;

        #endregion Campos

        public LeitorMarkTraceV3()
        {
            this.SegundosProximoEnvio = 3;
            OnDadosProntos -= new DadosProtocoloEventHandler(DadosProntos);
            OnDadosProntos += new DadosProtocoloEventHandler(DadosProntos);
            _polling = new System.Timers.Timer();
            _polling.Elapsed -= new ElapsedEventHandler(Polling);
            _polling.Elapsed += new ElapsedEventHandler(Polling);
            _polling.Interval = 500;
            _polling.Enabled = true;
        }

        #region Propriedades

        public int PortaLeitura
        {
            get { return this.portaLeitura; }
            set { this.portaLeitura = value; }
        }

        public bool NovaMensagemRecebida
        {
            get { return this.novaMensagemRecebida; }
            set { this.novaMensagemRecebida = value; }
        }

        public int SegundosProximoEnvio
        {
            get { return this.segundosProximoEnvio; }
            set { this.segundosProximoEnvio = value; }
        }

        public int? Potencia
        {
            get { return this.potencia; }
            set { this.potencia = value; }
        }

        #endregion Propriedades

        #region Eventos

        public event LeitorEventHandler OnLeituraPronta
        {
            add
            {
                LeitorEventHandler eventHandler = this.onLeituraPronta;
                LeitorEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    LeitorEventHandler value2 = (LeitorEventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref this.onLeituraPronta, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }

            remove
            {
                LeitorEventHandler eventHandler = this.onLeituraPronta;
                LeitorEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    LeitorEventHandler value2 = (LeitorEventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref this.onLeituraPronta, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        public event LeitorMarkTraceV3LogEventHandler OnLog
        {
            add
            {
                LeitorMarkTraceV3LogEventHandler eventHandler = this.onLog;
                LeitorMarkTraceV3LogEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    LeitorMarkTraceV3LogEventHandler value2 = (LeitorMarkTraceV3LogEventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref this.onLog, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }

            remove
            {
                LeitorMarkTraceV3LogEventHandler eventHandler = this.onLog;
                LeitorMarkTraceV3LogEventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    LeitorMarkTraceV3LogEventHandler value2 = (LeitorMarkTraceV3LogEventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref this.onLog, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        #endregion Eventos

        /// <summary>
        /// Casts without checking; the ProtocoloComunicacao setter below keeps the stored type
        /// right.
        /// </summary>
        private MarkTraceSerialV3 ProtocoloSerial
        {
            get
            {
                return (MarkTraceSerialV3)ProtocoloComunicacao;
            }
        }

        /// <summary>
        /// Hides the base property with one that rejects anything but MarkTraceSerialV3 with an
        /// ArgumentException. Code that sets the property through a base-typed reference reaches
        /// the base setter and skips this check.
        /// </summary>
        public new Protocolo ProtocoloComunicacao
        {
            get
            {
                return base.ProtocoloComunicacao;
            }
            set
            {
                if (!(value is MarkTraceSerialV3))
                    throw new ArgumentException("Protocolo de Comunicação é inválido para o dispositivo.");

                base.ProtocoloComunicacao = value;
            }
        }

        private void AtualizaUltimoEnvio()
        {
            ultimoEnvio = DateTime.Now;
        }

        /// <summary>
        /// Runs under _sincronia and returns at once after Dispose. Otherwise it pauses the timer,
        /// restarts the chain when more than 2000 ms have passed since ultimoEnvio, and re-enables
        /// the timer in finally.
        /// </summary>
        private void Polling(Object source, EventArgs e)
        {
            lock (_sincronia)
            {
                if (_descartado)
                {
                    return;
                }

                _polling.Enabled = false;
                try
                {
                    TimeSpan tsEntreEventos = DateTime.Now.Subtract(ultimoEnvio);
                    if (tsEntreEventos.TotalMilliseconds > 2000)
                    {
                        InicializarMaquinaGeral();
                    }
                }
                finally
                {
                    _polling.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Drops a value equal to the last raised one until SegundosProximoEnvio seconds after that
        /// raise; any other value is raised at once. With 3 s: tag A at 0 s is raised, A at 1 s is
        /// dropped, A at 3 s is raised again. The time is stored after the handlers return.
        /// </summary>
        private void VerificaLeituraMensagemOut(LeitorEventArgs mensLida)
        {
            bool gerarNovoEvento = true;
            if (ultimaMensagemLida == mensLida.DadoLido)
            {
                gerarNovoEvento = DateTime.Now >= ultimaMensagemLidaHora.AddSeconds(SegundosProximoEnvio);
            }

            if (!gerarNovoEvento)
            {
                return;
            }

            ultimaMensagemLida = mensLida.DadoLido;
            onLeituraPronta.Invoke(this, mensLida);
            ultimaMensagemLidaHora = DateTime.Now;
        }


        /// <summary>
        /// Creates the protocol object on first use and subscribes once to its parsed replies. It
        /// then always restarts from the firmware query, so every restart resends power and
        /// frequency.
        /// </summary>
        public void InicializarMaquinaGeral()
        {
            // Incializa leitor
            if (ProtocoloComunicacao == null)
            {
                ProtocoloComunicacao = new MarkTraceSerialV3();
                ProtocoloSerial.OnLeituraPronta -= LeitorMarkTraceV3SerialOnLeituraPronta;
                ProtocoloSerial.OnLeituraPronta += LeitorMarkTraceV3SerialOnLeituraPronta;
            }

            DefinirMaquinaEstadoAngariarVersaoFirmware();
        }

        private void DefinirMaquinaEstadoAngariarVersaoFirmware()
        {
            maquinaResposta = DefinirMaquinaEstadoPotenciaOperacao;
            ObterVersaoFirmware();
        }

        private void ObterVersaoFirmware()
        {
            this.onLog.Invoke(this, EnumTipoLog.Debug, "Chamada de Angariar Versão do Firmware.");

            EnviaMensagemPeriferico(ProtocoloSerial.PrepararMensagemAngariarVersaoFirmware());
        }

        /// <summary>
        /// Restarts when the reply is shorter than 6 bytes or its byte 5 is below 6; otherwise it
        /// sends the power request.
        /// </summary>
        private void DefinirMaquinaEstadoPotenciaOperacao(byte[] mensLida)
        {
            this.onLog.Invoke(this, EnumTipoLog.Debug, "Processa dados da mensagem de Angariar versão do Firmware.");

            if (mensLida == null || mensLida.Length < 6)
            {
                this.onLog.Invoke(this, EnumTipoLog.Error, "Mensagem inválida para obtenção dos dados da versão do Firmware.");
                InicializarMaquinaGeral();
                return;
            }

            int lenMensRetorno = mensLida[5];

            if (lenMensRetorno < 0x06)
            {
                this.onLog.Invoke(this, EnumTipoLog.Error, $"Comprimento de Dados da Mensagem Retorno Inválida. Esperado: 6. Recebido: {lenMensRetorno}.");
                InicializarMaquinaGeral();
                return;
            }

            this.onLog.Invoke(this, EnumTipoLog.Info, $"Número da Versão do Firmware do Periférico: {lenMensRetorno}.");

            this.onLog.Invoke(this, EnumTipoLog.Debug, "Definição da Máquina de Estado: DefinirMaquinaEstadoPotenciaOperacao.");
            // Assigning the method group picks the byte[] overload that matches the delegate; the
            // parameterless overload on the next line sends the request.
            maquinaResposta = DefinirPotenciaOperacao;
            DefinirPotenciaOperacao();
        }

        private void DefinirPotenciaOperacao()
        {
            this.onLog.Invoke(this, EnumTipoLog.Debug, "Processa dados da mensagem de definição de potência.");

            EnviaMensagemPeriferico(ProtocoloSerial.PreparaDefinicaoDePotencia(Potencia));
        }

        /// <summary>
        /// Only the length is checked: 4 bytes or more moves on to the frequency message, and
        /// anything shorter restarts from the firmware query.
        /// </summary>
        private void DefinirPotenciaOperacao(byte[] mensLida)
        {
            this.onLog.Invoke(this, EnumTipoLog.Debug, "Processa dados da mensagem de definição de potência.");

            if (mensLida == null || mensLida.Length < 4)
            {
                this.onLog.Invoke(this, EnumTipoLog.Error, "Mensagem inválida para definição de potência para a operação.");
                InicializarMaquinaGeral();
                return;
            }

            maquinaResposta = DefinirTipoTag;
            DefinirTipoTag();
        }

        private void DefinirTipoTag()
        {
            this.onLog.Invoke(this, EnumTipoLog.Debug, "Processa dados da mensagem de definição do tipo de tag.");
            EnviaMensagemPeriferico(ProtocoloSerial.PrepararMensagemDefinicaoFrequencia());
        }

        /// <summary>
        /// Any reply here ends the setup and starts the reading rounds.
        /// </summary>
        private void DefinirTipoTag(byte[] mensLida)
        {
            this.onLog.Invoke(this, EnumTipoLog.Debug, "Processa dados da mensagem do resultado da definição do tipo de tag.");

            PassaPorTodasAsFazesGeral();
        }


        /// <summary>
        /// Spins until 250 ms have passed since the last send of this message. The first call does
        /// not wait, because the field starts at DateTime.MinValue.
        /// </summary>
        protected void EnviarLimpezaBufferId()
        {
            DateTime dataAtual;
            TimeSpan ts;
            do
            {
                dataAtual = DateTime.Now;
                ts = dataAtual.Subtract(ultimoEnvioMensagemTags);
            } while (ts.TotalMilliseconds < 250);
            ultimoEnvioMensagemTags = DateTime.Now;

            EnviaMensagemPeriferico(ProtocoloSerial.PrepararMensagemLimpezaBufferId());
        }

        /// <summary>
        /// Any reply to the clear-buffer message leads to the tag-count request.
        /// </summary>
        private void DefinirMaquinaEstadoVerificarLimpezaBufferTags(byte[] mensLida)
        {
            maquinaResposta = DefinirMaquinaEstadoConsultarTag;
            EnviarVerificarInvetorioTagGen2();
        }

        public void EnviarVerificarInvetorioTagGen2()
        {
            this.onLog.Invoke(this, EnumTipoLog.Debug, "Chamada de solicitação para verificar inventário de tags.");

            EnviaMensagemPeriferico(ProtocoloSerial.PrepararMensagemLerEpcTagGen2());
        }

        /// <summary>
        /// A missing count starts a new round. A positive count fetches the tag, while zero or a
        /// negative value starts a new round.
        /// </summary>
        private void DefinirMaquinaEstadoConsultarTag(byte[] mensLida)
        {
            this.onLog.Invoke(this, EnumTipoLog.Debug, "Processa dados da mensagem de verificação de inventário de tags.");
            int? qtd = ConverterBytesParaInteiro(mensLida);

            if (qtd == null)
            {
                this.onLog.Invoke(this, EnumTipoLog.Error, "Sistema não conseguiu detectar a quantidade tags do inventário.");

                PassaPorTodasAsFazesGeral();
                return;
            }

            this.onLog.Invoke(this, EnumTipoLog.Debug, $"A quantidade de tags detectadas: {qtd.Value}.");

            bool exibirDadosDaTag = qtd > 0;
            if (exibirDadosDaTag)
            {
                maquinaResposta = DefinirMaquinaEstadoObterTag;
                EnviarObterTag();
            }
            else
            {
                PassaPorTodasAsFazesGeral();
            }

            this.onLog.Invoke(this, EnumTipoLog.Debug, "Fim do processamento da mensagem de verificação de inventário de tags.");
        }

        public void EnviarObterTag()
        {
            this.onLog.Invoke(this, EnumTipoLog.Debug, "Chamada de obtenção dos dados da tag default.");

            EnviaMensagemPeriferico(ProtocoloSerial.PrepararObterTag());
        }

        /// <summary>
        /// A nonzero status in byte 3 logs the failure and returns without a new round, so the
        /// rounds resume from Polling once 2 s pass with no incoming data. On success, the tag
        /// value is bytes 7 through 18 as 24 hex digits, two per byte.
        /// </summary>
        private void DefinirMaquinaEstadoObterTag(byte[] mensLida)
        {
            this.onLog.Invoke(this, EnumTipoLog.Debug, "Processa dados da mensagem de obter tag.");

            bool sucesso = mensLida[3] == 0x00;
            if (!sucesso)
            {
                this.onLog.Invoke(this, EnumTipoLog.Error, "Obtenção de dados da tag falhou.");
                return;
            }

            LeitorEventArgs mensProcessada = new LeitorEventArgs()
            {
                TipoBarcode = TipoBarcode.Indefinido,
                DadoLido = string.Empty
            };

            for (int i = 0x07; i <= 0x0012; i++)
            {
                mensProcessada.DadoLido += string.Format("{0:X}", mensLida[i]).PadLeft(2, '0');
            }
            if (mensProcessada.DadoLido.Trim().Length > 0)
            {
                VerificaLeituraMensagemOut(mensProcessada);
            }

            PassaPorTodasAsFazesGeral();
        }

        /// <summary>
        /// Calls in this class reach this method, so each frame they send is copied before going to
        /// the base send, ready to be resent after an error reply.
        /// </summary>
        public bool EnviaMensagemPeriferico(byte[] dado, bool quebraPacote = false, int maxBuffer = 1024)
        {
            ultimoBufferResposta = new List<byte>(dado);
            return base.EnviaMensagemPeriferico(dado, quebraPacote, maxBuffer);
        }

        private void DadosProntos(object Sender, DadosProtocoloEventArgs e)
        {
            AtualizaUltimoEnvio();
            ProtocoloComunicacao?.TrataDados(e.Dado);
        }

        /// <summary>
        /// An error reply, where Estado is not 0, resends the stored frame and keeps the current
        /// handler. After 10 resends, the 11th consecutive error resets the count and restarts the
        /// chain. A good reply resets the count and passes exactly e.Tamanho bytes to
        /// maquinaResposta.
        /// </summary>
        public void LeitorMarkTraceV3SerialOnLeituraPronta(object sender, MarkTraceV3EventArgs e)
        {
            lock (_sincronia)
            {
                if (e.Estado != 0)
                {
                    if(tentativasReenvioResposta >= 10)
                    {
                        tentativasReenvioResposta = 0;
                        InicializarMaquinaGeral();
                        return;
                    }

                    tentativasReenvioResposta += 1;

                    EnviaMensagemPeriferico(ultimoBufferResposta.ToArray());

                    return;
                }

                tentativasReenvioResposta = 0;
                byte[] dado = new byte[e.Tamanho];
                Buffer.BlockCopy(e.Dado, 0, dado, 0, e.Tamanho);
                maquinaResposta(dado);
            }
        }

        /// <summary>
        /// Each round starts by clearing the tag buffer, with no output hooks or enable check
        /// before it.
        /// </summary>
        private void PassaPorTodasAsFazesGeral()
        {
            this.onLog.Invoke(this, EnumTipoLog.Debug, "Definição da funcionalidade: DefinirMaquinaEstadoLimpezaBufferTags.");

            maquinaResposta = DefinirMaquinaEstadoVerificarLimpezaBufferTags;
            EnviarLimpezaBufferId();
        }

        /// <summary>
        /// Returns null when byte 2 is 3 or less. Otherwise it reads bytes 4 and 5 as a big-endian
        /// signed 16-bit value, reversing them because BitConverter follows the machine's byte
        /// order, which is little-endian on common platforms. Example: 0x00 0x02 gives 2, 0x01 0x00
        /// gives 256, and 0xFF 0xFF gives -1.
        /// </summary>
        private static int? ConverterBytesParaInteiro(byte[] mensLida)
        {
            byte quantTags = mensLida[2];
            if (quantTags <= 0x03)
            {
                return null;
            }
            return BitConverter.ToInt16(mensLida.Skip(0x04).Take(0x02).Reverse().ToArray(), 0);
        }

        /// <summary>
        /// Sets _descartado and stops the timer under _sincronia, so a tick already running
        /// finishes first and any later tick returns at once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (_sincronia)
                {
                    _descartado = true;
                    _polling.Stop();
                    _polling.Dispose();
                }
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
