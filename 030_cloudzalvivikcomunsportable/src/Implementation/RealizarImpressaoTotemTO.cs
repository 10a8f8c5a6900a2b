namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Print request. It adds the label model and the ready-made HTML to the check-in fields. Both
    /// new strings may be null, since nothing here sets or checks them.
    /// </summary>
    public class RealizarImpressaoTotemTO
    {
        /// <summary>
		/// O Id do Ticket que será associado a Tag externa.
		/// </summary>
        public long TicketId { get; set; }
        /// <summary>
		/// Assinatura que está associada ao ticket que será associado a Tag.
		/// </summary>
        public int AssinaturaId { get; set; }
        /// <summary>
		/// Placa do veículo associado ao ticket, salvo no banco de dados da Cloud Zalvivik.
		/// </summary>
        public string Placa { get; set; }
        /// <summary>
		/// Código do Tag externo que será associado ao ticket.
		/// </summary>
        public string Identificador { get; set; }
        /// <summary>
		/// Id do Totem que está associando a Tag ao Ticket
		/// </summary>
        public int TotemId { get; set; }
        /// <summary>
		/// Código do Totem que está associando a Tag ao Ticket
		/// </summary>
        public string TotemCodigo { get; set; }
        /// <summary>
		/// Modelo Etiqueta vindo da cloud zalvivik
		/// </summary>
        public string ModeloEtiqueta { get; set; }
        /// <summary>
		/// Html que será impresso na impressora do totem
		/// </summary>
        public string HtmlImpressao { get; set; }
    }
}
