/*
 * Sets up a serial peripheral at 57600 baud, 8 data bits, no parity and one stop bit, and hands
 * its received data to a ProtocoloCLY2008 parser. Raw data raised by the base OnDadosProntos event
 * goes to CLY2008_OnDadosProntos, which passes e.Dado to the protocol's TrataDados. The protocol
 * answers through its OnDadosDisponiveis and OnErroNoProtocolo events. ProntoCLY2008 and
 * ErroCLY2008 then raise them again for this object's own subscribers. The public
 * OnDadosDisponiveis event is stored in OnDadosProntosValue, and OnErroTratamento is stored in
 * OnErroCLY2008Value.
 */
namespace Alnolor.Componentes
{
    /// <summary>
    /// Implementação do periférico CLY2008
    /// </summary>
    /// <remarks>
    /// Documentação para desenvolvimento com o CLY2008
    /// <para>Revision 0.0 Inicial</para>
    /// </remarks>
    public class CLY2008 : Periferico
    {
        /// <summary>
        /// Construtor.
        /// </summary>
        public CLY2008()
            : base()
        {
            // The protocol must be assigned before its events are hooked, because the casts below
            // depend on ProtocoloComunicacao holding a ProtocoloCLY2008.
            this.ProtocoloComunicacao = new ProtocoloCLY2008();
            (this.ProtocoloComunicacao as ProtocoloCLY2008).OnDadosDisponiveis +=
                new ProtocoloCLY2008.ProtocoloEventoCLY2008(this.ProntoCLY2008);
            (this.ProtocoloComunicacao as ProtocoloCLY2008).OnErroNoProtocolo +=
                new ProtocoloCLY2008.ProtocoloEventoCLY2008(this.ErroCLY2008);
            this.MeioComunicacao = MeioComunicacao.Serial;
            this.BaudRate = 57600;
            this.DataBits = 8;
            this.Paridade = System.IO.Ports.Parity.None;
            this.StopBits = System.IO.Ports.StopBits.One;
            // Links the raw data from the base class to the protocol parser. Without this, no data
            // or error events would ever be raised.
            this.OnDadosProntos +=
                new DadosProtocoloEventHandler(this.CLY2008_OnDadosProntos);
        }

        /// <summary>
        /// Subscribers of the public OnDadosDisponiveis event. The field is null when there are
        /// none.
        /// </summary>
        private ProtocoloCLY2008.ProtocoloEventoCLY2008 OnDadosProntosValue;

        /// <summary>
        /// Subscribers of the public OnErroTratamento event. The field is null when there are none.
        /// </summary>
        private ProtocoloCLY2008.ProtocoloEventoCLY2008 OnErroCLY2008Value;

        /// <summary>
        /// Ocorre quando o protocolo disponibiliza dados do periférico.
        /// </summary>
        public event ProtocoloCLY2008.ProtocoloEventoCLY2008 OnDadosDisponiveis
        {
            add
            {
                // Compare-and-swap loop: it combines the new handler with a snapshot and retries
                // if another thread changed the list in the meantime.
                ProtocoloCLY2008.ProtocoloEventoCLY2008 handler;
                ProtocoloCLY2008.ProtocoloEventoCLY2008 curHandler =
                    this.OnDadosProntosValue;
                do
                {
                    handler = curHandler;
                    ProtocoloCLY2008.ProtocoloEventoCLY2008 newHandler =
                        (ProtocoloCLY2008.ProtocoloEventoCLY2008)System.Delegate.Combine(
                        handler, value);
                    curHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.OnDadosProntosValue, newHandler, handler);
                }
                while (curHandler != handler);
            }

            remove
            {
                // Same retry loop as add. Removing a handler that was never added leaves the list
                // unchanged.
                ProtocoloCLY2008.ProtocoloEventoCLY2008 handler;
                ProtocoloCLY2008.ProtocoloEventoCLY2008 curHandler =
                    this.OnDadosProntosValue;
                do
                {
                    handler = curHandler;
                    ProtocoloCLY2008.ProtocoloEventoCLY2008 newHandler =
                        (ProtocoloCLY2008.ProtocoloEventoCLY2008)System.Delegate.Remove(
                        handler, value);
                    curHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.OnDadosProntosValue, newHandler, handler);
                }
                while (curHandler != handler);
            }
        }

        /// <summary>
        /// Fire this event to notify registered event delegates that
        /// an error ocurred during the message trating.
        /// </summary>
        public event ProtocoloCLY2008.ProtocoloEventoCLY2008 OnErroTratamento
        {
            add
            {
                // Same compare-and-swap pattern, applied to the error subscriber list.
                ProtocoloCLY2008.ProtocoloEventoCLY2008 handler;
                ProtocoloCLY2008.ProtocoloEventoCLY2008 curHandler =
                    this.OnErroCLY2008Value;
                do
                {
                    handler = curHandler;
                    ProtocoloCLY2008.ProtocoloEventoCLY2008 newHandler =
                        (ProtocoloCLY2008.ProtocoloEventoCLY2008)System.Delegate.Combine(
                        handler, value);
                    curHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.OnErroCLY2008Value, newHandler, handler);
                }
                while (curHandler != handler);
            }

            remove
            {
                // Removal on the error list, retried until no concurrent change intervenes.
                ProtocoloCLY2008.ProtocoloEventoCLY2008 handler;
                ProtocoloCLY2008.ProtocoloEventoCLY2008 curHandler =
                    this.OnErroCLY2008Value;
                do
                {
                    handler = curHandler;
                    ProtocoloCLY2008.ProtocoloEventoCLY2008 newHandler =
                        (ProtocoloCLY2008.ProtocoloEventoCLY2008)System.Delegate.Remove(
                        handler, value);
                    curHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.OnErroCLY2008Value, newHandler, handler);
                }
                while (curHandler != handler);
            }
        }

        /// <summary>
        /// Trata o evento de dados prontos do protocolo.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The string.</param>
        public void ProntoCLY2008(object sender, string e)
        {
            // With no subscribers the data is dropped. The sender is replaced by this, so
            // subscribers see the peripheral rather than the protocol object.
            if (this.OnDadosProntosValue != null)
            {
                this.OnDadosProntosValue(this, e);
            }
        }

        /// <summary>
        /// Trata o evento de erro de mensagem do protocolo.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The string.</param>
        public void ErroCLY2008(object sender, string e)
        {
            // Error text is dropped when nobody subscribes, and is otherwise re-raised with this
            // peripheral as sender.
            if (this.OnErroCLY2008Value != null)
            {
                this.OnErroCLY2008Value(this, e);
            }
        }

        private void CLY2008_OnDadosProntos(object sender, DadosProtocoloEventArgs e)
        {
            // If ProtocoloComunicacao has been cleared, incoming raw data is discarded instead of
            // parsed.
            if (this.ProtocoloComunicacao != null)
            {
                this.ProtocoloComunicacao.TrataDados(e.Dado);
            }
        }
    }
}
