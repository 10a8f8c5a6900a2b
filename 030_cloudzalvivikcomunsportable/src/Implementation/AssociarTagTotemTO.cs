namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Request a kiosk sends to link an external tag code to a ticket. It carries the same fields
    /// as RealizarCheckinTotemTO, so a change to one usually belongs in the other. Numeric ids
    /// default to 0 when left unset.
    /// </summary>
    public class AssociarTagTotemTO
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

    }
}
