using System;
using System.Timers;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Delegate para informar ao usuario que está disponivel um peso.
    /// </summary>
    public delegate void PesoProntoEnsakDuploEventHandler(object sender, DadosDePesagemGenerico e);
    /// <summary>
    /// Classe para comunicação com o periférico Ensak Duplo através da serial.
    /// </summary>
    public class EnsakDuplo : Periferico
    {

        #region Constantes utilizadas para o protocolo do Ensak Duplo

        /// <summary>
        /// Comando responsavel pelo "KeepAlive" do protocolo do Ensak Duplo
        /// </summary>
        public const string ComandoKeepAlive = "AL";

        #endregion

        #region Delegates utilizados para o protocolo do Ensak Duplo

        /// <summary>
        /// Evento que informa ao usuario que chegou um pacote pronto
        /// </summary>
        private PesoProntoGenericoEventHandler pesoPronto;

        /// <summary>
        /// Evento que informa ao usuario que chegou um Erro do Protocolo
        /// </summary>
        private ErroProtocoloEventHandler erroProtocolo;

        /// <summary>
        /// Evento do tipo PesoProntoGenericoEventHandler.
        /// </summary>
        public event PesoProntoGenericoEventHandler OnPesoPronto
        {
            // Lock-free subscribe using compare-and-swap, retried until no concurrent change
            // happened in between.
            add
            {
                PesoProntoGenericoEventHandler sinaleiro = pesoPronto;

                PesoProntoGenericoEventHandler sinaleiroAntes;
                do
                {
                    sinaleiroAntes = sinaleiro;
                    PesoProntoGenericoEventHandler sinaleiroNovo = (PesoProntoGenericoEventHandler)Delegate.Combine(sinaleiroAntes, value);
                    sinaleiro = System.Threading.Interlocked.CompareExchange(ref pesoPronto, sinaleiroNovo, sinaleiroAntes);
                }
                while ((Object)sinaleiro != (Object)sinaleiroAntes);
            }
            // Unsubscribe with the same retry loop as add.
            remove
            {
                PesoProntoGenericoEventHandler sinaleiro = pesoPronto;

                PesoProntoGenericoEventHandler sinaleiroAntes;
                do
                {
                    sinaleiroAntes = sinaleiro;
                    PesoProntoGenericoEventHandler sinaleiroNovo = (PesoProntoGenericoEventHandler)Delegate.Remove(sinaleiroAntes, value);
                    sinaleiro = System.Threading.Interlocked.CompareExchange(ref pesoPronto, sinaleiroNovo, sinaleiroAntes);
                }
                while ((Object)sinaleiro != (Object)sinaleiroAntes);
            }
        }
        /// <summary>
        /// Método utilizado para remover todos os eventos do Delegate PesoProntoGenericoEventHandler.
        /// </summary>
        public void RemoveEventosPesoPronto()
        {
            // GetInvocationList returns a snapshot, so removing items while looping over it is
            // allowed.
            if (pesoPronto != null)
            {
                foreach (var item in pesoPronto.GetInvocationList())
                {
                    OnPesoPronto -= (PesoProntoGenericoEventHandler)item;
                }
            }
        }

        /// <summary>
        /// Evento para notificar o usuario do protocolo sobre algum eventual erro no protocolo do Ensak Duplo.
        /// </summary>
        public event ErroProtocoloEventHandler OnErroProtocolo
        {
            add
            {
                ErroProtocoloEventHandler sinaleiro = erroProtocolo;

                ErroProtocoloEventHandler sinaleiroAntes;
                do
                {
                    sinaleiroAntes = sinaleiro;
                    ErroProtocoloEventHandler sinaleiroNovo = (ErroProtocoloEventHandler)Delegate.Combine(sinaleiroAntes, value);
                    sinaleiro = System.Threading.Interlocked.CompareExchange(ref erroProtocolo, sinaleiroNovo, sinaleiroAntes);
                }
                while ((Object)sinaleiro != (Object)sinaleiroAntes);
            }
            remove
            {
                ErroProtocoloEventHandler sinaleiro = erroProtocolo;

                ErroProtocoloEventHandler sinaleiroAntes;
                do
                {
                    sinaleiroAntes = sinaleiro;
                    ErroProtocoloEventHandler sinaleiroNovo = (ErroProtocoloEventHandler)Delegate.Remove(sinaleiroAntes, value);
                    sinaleiro = System.Threading.Interlocked.CompareExchange(ref erroProtocolo, sinaleiroNovo, sinaleiroAntes);
                }
                while ((Object)sinaleiro != (Object)sinaleiroAntes);
            }
        }
        /// <summary>
        /// Método utilizado para remover todos os eventos do Delegate ErroProtocoloEventHandler.
        /// </summary>
        public void RemoveEventosErroProtocolo()
        {
            // Same snapshot-based removal as RemoveEventosPesoPronto.
            if (erroProtocolo != null)
            {
                foreach (var item in erroProtocolo.GetInvocationList())
                {
                    OnErroProtocolo -= (ErroProtocoloEventHandler)item;
                }
            }
        }

        /// <summary>
        /// Método que remove todos os eventos do protocolo, fazendo assim com que, não sejam executadas funcões referentes aos eventos.
        /// </summary>
        public void RemoveTodosEventos()
        {
            // After this call neither weights nor errors reach any outside subscriber.
            this.RemoveEventosPesoPronto();
            this.RemoveEventosErroProtocolo();
        }
        #endregion

        #region Variaveis utilizadas para o protocolo do Ensak Duplo

        /// <summary>
        /// Instancia da classe que implementa o protocolo de comunicação com o periférico Ensak Duplo via Serial.
        /// </summary>
        private ProtocoloEnsakDuplo ProtocoloSerial;

        /// <summary>
        /// Variável do Timer para o envio do comando de Keep-Alive
        /// </summary>
        private System.Windows.Forms.Timer keepAliveTimer;

        #endregion

        #region Metodos do protocolo do Ensak Duplo

        /// <summary>
        /// Trata o protocolo e passa para o Timer quais parâmetros e intervalos de tempo ele terá que passar para conseguir chamar a funcão de keepAliveTimerIsElapsed
        /// </summary>
        private void keepAliveIsElapsedStart()
        {
            // Creating the timer does not start it; Abre enables it only after the port opens
            // successfully.
            if (keepAliveTimer == null)
            {
                keepAliveTimer = new System.Windows.Forms.Timer();
            }

            // Unsubscribing before subscribing keeps the Tick handler attached only once, even if
            // this method runs more than once.
            keepAliveTimer.Tick -= new System.EventHandler(keepAliveTimerIsElapsed);
            keepAliveTimer.Tick += new System.EventHandler(keepAliveTimerIsElapsed);
            // AL is sent every 10000 ms, i.e. 10 s, while the port is open.
            keepAliveTimer.Interval = 10000; // 10 seconds
        }
        /// <summary>
        /// Fornece quais parâmetros de intervalos de tempo e de qual comando para enviar caso o evento do Timer seja chamado.
        /// </summary>
        /// <param name="sender">Quem chamou este evento.</param>
        /// <param name="e">Gerenciador de eventos do Timer.</param>
        private void keepAliveTimerIsElapsed(object sender, EventArgs e)
        {
            // The timer is stopped while sending, so a slow send cannot overlap with the next
            // tick; if the send throws, the timer stays off.
            this.keepAliveTimer.Enabled = false;
            // Literal command; it equals ComandoKeepAlive.
            this.keepAliveIsElapsedEvent("AL");
            this.keepAliveTimer.Enabled = true;
        }
        #endregion

        #region Handlers do protocolo do Ensak Duplo

        /// <summary>
        /// Esta é a função que é invocada quando chegam dados do periférico, repassando-os ao protocolo.
        /// </summary>
        /// <param name="sender">Quem chamou este evento.</param>
        /// <param name="e">Dados recebidos do periférico.</param>
        private void OnDadosProtocoloTratado(object sender, DadosProtocoloEventArgs e)
        {
            // Passes raw bytes to the protocol parser; no parser means the data is dropped.
            if (this.ProtocoloComunicacao != null)
            {
                this.ProtocoloComunicacao.TrataDados(e.Dado);
            }
        }
        /// <summary>
        /// Esta é a função que é invocada quando acontece algum erro no Protocolo.
        /// </summary>
        /// <param name="sender">Quem chamou este evento.</param>
        /// <param name="e">Gerenciador de eventos da Porta Serial.</param>
        private void OnErroProtocoloRec(object sender, EventArgs e)
        {
            // The protocol's EventArgs carries no details, so every error is reported as
            // Desconhecido.
            ErroProtocoloEventArgs arguments = new ErroProtocoloEventArgs();
            arguments.TipoErro = TipoErroProtocolo.Desconhecido;

            // The field is read once into a local, so an unsubscribe on another thread cannot
            // leave it null between the check and the call.
            ErroProtocoloEventHandler handler = this.erroProtocolo;
            if (handler != null)
            {
                handler(this, arguments);
            }
        }
        /// <summary>
        /// Esta função é invocada quando acontece o evento de pesagem pronta.
        /// </summary>
        /// <param name="sender">Quem chamou este evento.</param>
        /// <param name="e">Gerenciador de eventos da pesagem.</param>
        private void OnPesoProntoRec(object sender, DadosDePesagemGenerico e)
        {
            // The args are passed on unchanged; only the sender is replaced with this component.
            PesoProntoGenericoEventHandler handler = this.pesoPronto;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region Métodos do Componente Ensak Duplo

        /// <summary>
        /// Construtor da classe EnsakDuplo.
        /// </summary>
        public EnsakDuplo()
            : base()
        {
            // The same instance is kept both as ProtocoloSerial and as the base
            // ProtocoloComunicacao, so the two always point to one object.
            this.ProtocoloSerial = new ProtocoloEnsakDuplo();
            this.ProtocoloComunicacao = this.ProtocoloSerial;
            this.AssociaFuncaoAoEventoOnDadosProntos(new DadosProtocoloEventHandler(OnDadosProtocoloTratado));
            // Needs to run in the constructor so that Abre and Fecha never find keepAliveTimer
            // null.
            this.keepAliveIsElapsedStart();
        }
        /// <summary>
        /// Método que abre a porta serial e inicia o timer referente ao KeepAlive na comunicação serial com o periféricos.
        /// </summary>
        public override bool Abre()
        {
            (this.ProtocoloComunicacao as ProtocoloEnsakDuplo).AssociaFuncaoAoEventoOnDadosProntosRetornoMensagemRecebida(new DadosProntosRetornoMensagemRecebidaFastFactoryEventHandler(OnSerialDadosProntos));
            (this.ProtocoloComunicacao as ProtocoloEnsakDuplo).AssociaFuncaoAoEventoOnDadosProntos(new PesoProntoGenericoEventHandler(OnPesoProntoRec));
            (this.ProtocoloComunicacao as ProtocoloEnsakDuplo).AssociaFuncaoAoEventoOnErroProtocolo(new System.EventHandler(OnErroProtocoloRec));
            (this.ProtocoloComunicacao as ProtocoloEnsakDuplo).UsaDescartaBytesCaixaDiferente();
            // The protocol handlers are attached before the port opens, so the first bytes
            // received are not missed.
            bool retorno = base.Abre();

            // The keep-alive runs only after a successful open.
            if (retorno)
            {
                this.keepAliveTimer.Enabled = true;
            }

            return retorno;
        }

        /// <summary>
        /// Método que fecha a porta serial e para o timer utilizado para KeepAlive da comunicação serial com o componente.
        /// </summary>
        public override bool Fecha()
        {
            // The timer stops first, so no keep-alive is sent to a port that is closing.
            this.keepAliveTimer.Enabled = false;
            return base.Fecha();
        }

        /// <summary>
        /// Método responsável por enviar a mensagem para o periferico.
        /// </summary>
        /// <param name="sender">Quem chamou este evento.</param>
        /// <param name="e">Gerenciador de eventos de recebimento de mensagens.</param>
        private void OnSerialDadosProntos(object sender, RetornoMensagemRecebidaFastFactoryEventArgs e)
        {
            // Replies the protocol generates are sent with the same path as the keep-alive.
            this.keepAliveIsElapsedEvent(e.MensagemRetorno);
        }
        /// <summary>
        /// Método responsável por enviar a mensagem do tipo byte[] para o periferico.
        /// </summary>
        /// <param name="msgEnvio">byte[] a ser enviado para o periférico como mensagem.</param>
        private void keepAliveIsElapsedEvent(byte[] msgEnvio)
        {
            // Sends using the base class path; the last two arguments are passed as they stand.
            this.EnviaMensagemPeriferico(msgEnvio, false, 1024);
        }
        /// <summary>
        /// Fornece um método que é invocado pelos eventos da porta serial do protocolo para que possa ser enviado o comando para o periférico.
        /// </summary>
        /// <param name="comandoEnvio">Nome do comando a ser enviado.</param>
        private void keepAliveIsElapsedEvent(string comandoEnvio)
        {
            byte[] buffer = Metodos.ConvertStringToByteList(comandoEnvio);
            this.keepAliveIsElapsedEvent(buffer);
        }

        /// <summary>
        /// Função que remove o tara do periferico
        /// </summary>
        public void ForcaZeroBalanca()
        {
            this.ProtocoloSerial.ForcaZeroBalanca();
        }

        #endregion
    }
}
