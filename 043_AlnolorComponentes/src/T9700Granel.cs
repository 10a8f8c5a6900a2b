using System.Windows.Forms;
namespace Alnolor.Componentes
{
    /// <summary>
    ///  Classe de comunicação e tratamento de protocolo da Balança Alnolor IND9700Granel
    /// </summary>
    public class T9700Granel : Periferico
    {

        #region Private Fields

        /// <summary>
        /// Backing delegate for OnPesoPronto. It is null while no handler is attached, so every
        /// raise checks for null first.
        /// </summary>
        private event PesoProntoGenericoEventHandler pesoProntoGenericoEventHandler;
        private event ErroProtocoloEventHandler erroProtocoloEventHandler;
        /// <summary>
        /// Kept typed so that ForcaZeroBalanca can reach members of Protocolo9700Granel without a
        /// cast. It is the same object that the constructor assigns to ProtocoloComunicacao.
        /// </summary>
        private Protocolo9700Granel protocolo9700 = null;

        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread that created it. It only
        /// fires while a message loop is running.
        /// </summary>
        private Timer tKeepAlive = null;

        #endregion

        /// <summary>
        /// Comando utilizado para manter a comunicação com a balança
        /// </summary>
        public const string ComandoKeepAlive = "AL";

        #region Construtor

        /// <summary>
        /// Construtor da classe T9700Granel
        /// </summary>
        public T9700Granel() : base()
        {
            // The protocol must exist and be assigned before the data handler is attached, because
            // connection_OnDadosProntos passes each read to ProtocoloComunicacao.
            protocolo9700 = new Protocolo9700Granel();
            ProtocoloComunicacao = protocolo9700;
            AssociaFuncaoAoEventoOnDadosProntos(connection_OnDadosProntos);
            // The timer is created here but left disabled. Abre turns it on only after the base
            // connection opens.
            CriaKeepAlive();
        }

        #endregion

        /// <summary>
        /// Evento disparado quando um peso está pronto para processamento
        /// </summary>
        public event PesoProntoGenericoEventHandler OnPesoPronto
        {
            add
            {
                pesoProntoGenericoEventHandler = (PesoProntoGenericoEventHandler)System.Delegate.Combine(this.pesoProntoGenericoEventHandler, value);
            }
            remove
            {
                pesoProntoGenericoEventHandler = (PesoProntoGenericoEventHandler)System.Delegate.Remove(this.pesoProntoGenericoEventHandler, value);
            }
        }

        /// <summary>
        /// Remove todas as associações existentes ao evento OnPesoPronto
        /// </summary>
        public void RemoveEventosPesoPronto()
        {
            //removendo todas as associações existentes
            if (pesoProntoGenericoEventHandler != null)
            {
                foreach (System.Delegate del in pesoProntoGenericoEventHandler.GetInvocationList())
                {
                    this.OnPesoPronto -= (PesoProntoGenericoEventHandler)del;
                }
            }
        }

        /// <summary>
        /// Evento disparado quando uma mensagem de erro é recebida do protocolo
        /// </summary>
        public event ErroProtocoloEventHandler OnErroProtocolo
        {
            add
            {
                erroProtocoloEventHandler = (ErroProtocoloEventHandler)System.Delegate.Combine(this.erroProtocoloEventHandler, value);
            }
            remove
            {
                erroProtocoloEventHandler = (ErroProtocoloEventHandler)System.Delegate.Remove(this.erroProtocoloEventHandler, value);
            }
        }

        /// <summary>
        /// Remove todas as associações existentes ao evento OnErroProtocolo
        /// </summary>
        public void RemoveEventosErroProtocolo()
        {
            //removendo todas as associações existentes
            if (erroProtocoloEventHandler != null)
            {
                foreach (System.Delegate del in erroProtocoloEventHandler.GetInvocationList())
                {
                    this.OnErroProtocolo -= (ErroProtocoloEventHandler)del;
                }
            }
        }

        /// <summary>
        /// Remove todos os eventos associados a esta classe
        /// </summary>
        public void RemoveTodosEventos()
        {
            RemoveEventosPesoPronto();
            RemoveEventosErroProtocolo();
        }

        /// <summary>
        /// Running this more than once is harmless. The Tick handler is removed before it is added,
        /// so it stays attached exactly once.
        /// </summary>
        private void CriaKeepAlive()
        {
            if (tKeepAlive == null)
                tKeepAlive = new Timer();
            // impede multiplos attatch
            tKeepAlive.Tick -= tKeepAlive_Tick;
            tKeepAlive.Tick += tKeepAlive_Tick;
            tKeepAlive.Interval = 10000; //cada 10 segundos
        }

        /// <summary>
        /// The timer is switched off while the command is sent, so a slow send cannot cause a
        /// second Tick to overlap it. Switching it back on restarts the 10000 ms interval from this
        /// point.
        /// </summary>
        private void tKeepAlive_Tick(object Sender, System.EventArgs e)
        {
            // Fecha may disable the timer during the send, but the last line of this handler turns
            // it back on regardless.
            tKeepAlive.Enabled = false;
            EnviaComando(ComandoKeepAlive);
            tKeepAlive.Enabled = true;
        }

        private void connection_OnDadosProntos(object Sender, DadosProtocoloEventArgs e)
        {
            if (ProtocoloComunicacao != null)
                ProtocoloComunicacao.TrataDados(e.Dado);
        }

        /// <summary>
        /// Every protocol error reaches subscribers as TipoErro Desconhecido. The EventArgs from
        /// the protocol is not examined.
        /// </summary>
        private void Protocolo9700_OnErroProtocolo(object Sender, System.EventArgs e)
        {
            if (erroProtocoloEventHandler != null)
            {
                ErroProtocoloEventArgs erroProtocoloEventArgs;

                erroProtocoloEventArgs = new ErroProtocoloEventArgs();
                erroProtocoloEventArgs.TipoErro = TipoErroProtocolo.Desconhecido;

                erroProtocoloEventHandler(this,
                                          erroProtocoloEventArgs);
            }
        }

        /// <summary>
        /// Passes the reading on unchanged, with this periferico as the sender in place of the
        /// protocol object.
        /// </summary>
        private void ProtocoloComunicacao_OnPesoPronto(object Sender, DadosDePesagemGenerico e)
        {

            if (this.pesoProntoGenericoEventHandler != null)
            {
                this.pesoProntoGenericoEventHandler(this, e);
            }
        }

        /// <summary>
        /// Sobrecarga do método Abre.
        /// Associa os eventos do protocolo, carrega suas configurações,
        /// abre a comunicação e ativa o keep alive
        /// </summary>
        public override bool Abre()
        {

            ((Protocolo9700Granel)this.ProtocoloComunicacao).AssociaFuncaoAoEventoOnDadosProntosRetornoMensagemRecebida(new DadosProntosRetornoMensagemRecebidaFastFactoryEventHandler(protocolo9700_OnDadosProntosRetornoMensagemRecebida));
            ((Protocolo9700Granel)this.ProtocoloComunicacao).AssociaFuncaoAoEventoOnDadosProntos(ProtocoloComunicacao_OnPesoPronto);
            ((Protocolo9700Granel)this.ProtocoloComunicacao).AssociaFuncaoAoEventoOnErroProtocolo(Protocolo9700_OnErroProtocolo);

            ((Protocolo9700Granel)this.ProtocoloComunicacao).CarregaConfiguracoesProtocolo();
            // All three protocol handlers are attached on every call to Abre. Unless the Associa
            // methods guard against it, calling Abre repeatedly can register them more than once.
            bool result;
            result = base.Abre();
            if (result)
            {
                // The keep-alive starts only after a successful open, so no "AL" is sent on a link
                // that is down.
                tKeepAlive.Enabled = true;
            }
            return result;
        }

        /// <summary>
        /// Sobrecarga do método Fecha.
        /// Desativa o keep alive e fecha a comunicação
        /// </summary>
        public override bool Fecha()
        {
            // The timer is stopped before the base close, so no keep-alive Tick tries to send
            // while the connection is being torn down.
            tKeepAlive.Enabled = false;
            return base.Fecha();
        }

        void protocolo9700_OnDadosProntosRetornoMensagemRecebida(object Sender, RetornoMensagemRecebidaFastFactoryEventArgs e)
        {
            EnviaComandoFastFactory(e.MensagemRetorno);
        }

        void EnviaComandoFastFactory(byte[] mensagem)
        {
            // Sends with false for the split flag and a chunk size of 1024. The meaning of these
            // arguments depends on EnviaMensagemPeriferico.
            EnviaMensagemPeriferico(mensagem, false, 1024);
        }

        void EnviaComando(string Comando)
        {
            // ComandoKeepAlive becomes the two bytes from Metodos.ConvertStringToByteList.
            byte[] mensagem = Metodos.ConvertStringToByteList(Comando);
            EnviaComandoFastFactory(mensagem);
        }

        /// <summary>
        /// Comandos extras para a balança 9700Granel
        /// </summary>
        public void ForcaZeroBalanca()
        {
            // Goes directly to the protocol object. It does not check whether the connection is
            // open.
            protocolo9700.EnviaForcaZero();
        }

    }
}
