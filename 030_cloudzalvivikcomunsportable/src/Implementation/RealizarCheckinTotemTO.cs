namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Check-in request. Its fields match AssociarTagTotemTO one for one, and TicketId is a long
    /// while the other ids are int.
    /// </summary>
    public class RealizarCheckinTotemTO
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
