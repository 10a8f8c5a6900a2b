/*
 * Drives a CSE-IO input/output module over an Ethernet client connection, port 8885 by default, by
 * sending output commands and reporting input state. Raw data from the base OnDadosProntos event
 * goes to ProtocolCSEIO.TrataDados. Both protocol events, OnEstadoEntradasDisponivel and
 * OnProtocoloNaoTratado, are handled by CSEIO_OnEstadoEntradasDisponivel, which reads the last
 * message and sorts it by content. Replies starting with 'E' or 'I' become an eight-character
 * binary string in EstadoEntradas and raise OnEstadoEntradas. Other replies that don't contain
 * Const.ack are kept in DadoNaoTratado and raise OnProcoloNaoTratado. ConfiguraSaida fills
 * ProtocolCSEIO command templates, wraps them with GeraMensagem and sends them.
 */
namespace Alnolor.Componentes
{
    using System;

    /// <summary>
    /// Class to handle CSE-IO modules
    /// </summary>
    /// <remarks>
    /// Documentação para desenvolvimento com o CSE-IO:
    /// <para>Revision 0.0 Inicial</para>
    /// </remarks>
    public class CSEIO : Periferico
    {
        /// <summary>
        /// Series of CSE-IO.
        /// </summary>
        public enum TipoCSE
        {
            /// <summary>
            /// With CSE_111 selected, ConfiguraSaida accepts only output 0; with CSE_488 it accepts
            /// any output number.
            /// </summary>
            CSE_111,
            CSE_488,
        }

        /// <summary>
        /// Subscribers of OnEstadoEntradas. The field is null when there are none.
        /// </summary>
        private EventHandler OnEstadoEntradasValue;

        /// <summary>
        /// Last reported input state as a string of '0' and '1' characters. It stays null until the
        /// first 'E' or 'I' reply arrives.
        /// </summary>
        private string estadoEntradasValue;

        /// <summary>
        /// Subscribers of OnProcoloNaoTratado. The field is null when there are none.
        /// </summary>
        private EventHandler OnProtocoloNaoTratadoValue;

        /// <summary>
        /// Text of the last reply that was neither an input report nor an ack.
        /// </summary>
        private string dadoNaoTratadoValue;

        private TipoCSE padraoCSEValue;

        /// <summary>
        /// Construtor.
        /// </summary>
        public CSEIO()
            : base()
        {
            // The default type CSE_111 limits ConfiguraSaida to output 0 until a caller changes
            // PadraoCSE.
            this.PadraoCSE = TipoCSE.CSE_111;
            this.PortaEthernet = 8885;
            this.MeioComunicacao = MeioComunicacao.EthernetClient;
            // Both protocol events are routed to one handler, which decides from the message text
            // what it received. The casts depend on this assignment.
            this.ProtocoloComunicacao = new ProtocolCSEIO();
            (this.ProtocoloComunicacao as ProtocolCSEIO).OnEstadoEntradasDisponivel +=
                new System.EventHandler(this.CSEIO_OnEstadoEntradasDisponivel);
            (this.ProtocoloComunicacao as ProtocolCSEIO).OnProtocoloNaoTratado +=
                new EventHandler(this.CSEIO_OnEstadoEntradasDisponivel);
            OnDadosProntos -= new DadosProtocoloEventHandler(this.CLY2008_OnDadosProntos);
            // Sends raw data from the base class to the protocol parser. The removal just above
            // makes the net result exactly one subscription.
            OnDadosProntos += this.CLY2008_OnDadosProntos;
        }

        /// <summary>
        /// Open and close event for entries.
        /// </summary>
        public event EventHandler OnEstadoEntradas
        {
            add
            {
                // Compare-and-swap loop: it retries until the combined list is stored over the
                // snapshot it was built from.
                EventHandler handler;
                EventHandler curHandler = this.OnEstadoEntradasValue;
                do
                {
                    handler = curHandler;
                    EventHandler newHandler =
                        (EventHandler)Delegate.Combine(
                        handler, value);
                    curHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.OnEstadoEntradasValue, newHandler, handler);
                }
                while (curHandler != handler);
            }

            remove
            {
                // Removes the handler with the same retry loop. A handler that is absent leaves
                // the list as it was.
                EventHandler handler;
                EventHandler curHandler = this.OnEstadoEntradasValue;
                do
                {
                    handler = curHandler;
                    EventHandler newHandler =
                        (EventHandler)Delegate.Remove(
                        handler, value);
                    curHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.OnEstadoEntradasValue, newHandler, handler);
                }
                while (curHandler != handler);
            }
        }

        /// <summary>
        /// Gets the estadoentradas value.
        /// </summary>
        /// <value>
        /// The estadoentradas value.
        /// </value>
        public string EstadoEntradas
        {
            get
            {
                return this.estadoEntradasValue;
            }
        }

        /// <summary>
        /// Only the message handler updates this value, and it does so before raising
        /// OnEstadoEntradas.
        /// </summary>
        private void SetaEstadoEntradasValue(string e)
        {
            this.estadoEntradasValue = e;
        }

        /// <summary>
        /// Not treated protocol event
        /// </summary>
        public event EventHandler OnProcoloNaoTratado
        {
            add
            {
                // Adds to the unhandled-message list with the same compare-and-swap retry.
                EventHandler handler;
                EventHandler curHandler = this.OnProtocoloNaoTratadoValue;
                do
                {
                    handler = curHandler;
                    EventHandler newHandler =
                        (EventHandler)Delegate.Combine(
                        handler, value);
                    curHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.OnProtocoloNaoTratadoValue, newHandler, handler);
                }
                while (curHandler != handler);
            }

            remove
            {
                // Removes from the unhandled-message list with the same retry.
                EventHandler handler;
                EventHandler curHandler = this.OnProtocoloNaoTratadoValue;
                do
                {
                    handler = curHandler;
                    EventHandler newHandler =
                        (EventHandler)Delegate.Remove(
                        handler, value);
                    curHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.OnProtocoloNaoTratadoValue, newHandler, handler);
                }
                while (curHandler != handler);
            }
        }

        /// <summary>
        /// Gets the dado nao tratado.
        /// </summary>
        /// <value>
        /// The dado nao tratado.
        /// </value>
        public string DadoNaoTratado
        {
            get
            {
                return this.dadoNaoTratadoValue;
            }
        }

        /// <summary>
        /// Set before OnProcoloNaoTratado is raised, so handlers can read the message through
        /// DadoNaoTratado.
        /// </summary>
        private void SetaDadoNaoTratadoValue(string e)
        {
            this.dadoNaoTratadoValue = e;
        }

        /// <summary>
        /// Gets or sets the CSE IO series being used.
        /// </summary>
        /// <value>
        /// The padrao CSE.
        /// </value>
        public TipoCSE PadraoCSE
        {
            get
            {
                return this.padraoCSEValue;
            }

            set
            {
                this.padraoCSEValue = value;
            }
        }

        /// <summary>
        /// Needs a reply of at least four characters with a decimal number at positions 1 to 3. For
        /// example, "I255" gives 255 and then "11111111", and "E005" gives 5, which pads to
        /// "00000101". PadLeft only adds padding, so a value above 255 gives more than eight
        /// digits.
        /// </summary>
        private void CSEIO_OnEstadoEntradasDisponivel(object sender, EventArgs e)
        {
            string leitura = (this.ProtocoloComunicacao as ProtocolCSEIO).RetornaEstadoEntradas();
            if ((leitura[0] == 'E') || (leitura[0] == 'I'))
            {
                this.SetaEstadoEntradasValue(
                    Convert.ToString(Convert.ToInt32(leitura.Substring(1, 3)), 2).PadLeft(8, '0'));
                // The state is stored first, so handlers read the new EstadoEntradas value.
                if (this.OnEstadoEntradasValue != null)
                {
                    this.OnEstadoEntradasValue(this, new EventArgs());
                }
            }
            else
            {
                // Acknowledgements are dropped without raising any event.
                if (!leitura.Contains(Const.ack)) // nao eh ack tb
                {
                    this.SetaDadoNaoTratadoValue(leitura);

                    if (this.OnProtocoloNaoTratadoValue != null)
                    {
                        this.OnProtocoloNaoTratadoValue(
                            this,
                            new EventArgs());
                    }
                }
            }
        }

        private void CLY2008_OnDadosProntos(object sender, DadosProtocoloEventArgs e)
        {
            // With no protocol assigned, raw data is discarded.
            if (this.ProtocoloComunicacao != null)
            {
                this.ProtocoloComunicacao.TrataDados(e.Dado);
            }
        }

        /// <summary>
        /// Each char becomes one byte through (byte)c, which keeps only its low eight bits. The
        /// bytes are wrapped by the protocol's GeraMensagem and sent. The method returns the result
        /// of EnviaMensagemPeriferico.
        /// </summary>
        private bool TrataComandoCSEIO(string comando)
        {
            int contadorComando;
            byte[] cmdByte = new byte[comando.Length];
            byte[] cmdCrypt;

            contadorComando = 0;
            foreach (char c in comando.ToCharArray())
            {
                cmdByte[contadorComando] = (byte)c;
                contadorComando++;
            }

            cmdCrypt = this.ProtocoloComunicacao.GeraMensagem(
                cmdByte,
                comando.Length);
            return this.EnviaMensagemPeriferico(
            cmdCrypt,
            false,
            1024);
        }

        /// <summary>
        /// Configura a saida especifica em um tempo (timer)
        /// </summary>
        /// <param name="saida">The saida.</param>
        /// <param name="valor">The valor.</param>
        /// <param name="tempo">The tempo.</param>
        public bool ConfiguraSaida(int saida, int valor, int tempo)
        {
            // The return value reflects only the output check, not whether sending worked. For
            // example, a CSE_111 with saida 1 returns false and sends nothing.
            bool retorno = true;

            if (this.PadraoCSE == TipoCSE.CSE_111)
            {
                retorno = (saida == 0);
            }

            if (retorno)
            {
                // The output is first reset to 0 with the plain command, and the timed command is
                // sent after it. The two are sent in that order.
                string comandoReseta = string.Format(
                    ProtocolCSEIO.comandoConfiguraOut,
                    0,
                    saida);
                this.TrataComandoCSEIO(comandoReseta);
                string comando = string.Format(
                    ProtocolCSEIO.comandoConfiguraTempo,
                    tempo,
                    valor,
                    saida);
                this.TrataComandoCSEIO(comando);
            }

            return retorno;
        }

        /// <summary>
        /// Configura a saida especifica.
        /// </summary>
        /// <param name="saida">The saida.</param>
        /// <param name="valor">The valor.</param>
        public bool ConfiguraSaida(int saida, int valor)
        {
            // Same output check as the timed overload. A valid call sends a single command that
            // sets saida to valor.
            bool retorno = true;

            if (this.PadraoCSE == TipoCSE.CSE_111)
            {
                retorno = (saida == 0);
            }

            if (retorno)
            {
                string comando = string.Format(
                                    ProtocolCSEIO.comandoConfiguraOut,
                                    valor,
                                    saida);
                this.TrataComandoCSEIO(comando);
            }

            return retorno;
        }
    }
}
