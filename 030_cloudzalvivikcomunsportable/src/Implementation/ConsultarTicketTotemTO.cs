namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Ticket lookup by plate within one subscription. Placa is passed as a string and no
    /// normalisation happens in this class.
    /// </summary>
    public class ConsultarTicketTotemTO
    {
        /// <summary>
		/// Placa do veículo associado ao ticket, salvo no banco de dados da Cloud Zalvivik.
		/// </summary>
        public string Placa { get; set; }
        /// <summary>
		/// Assinatura que está associada ao ticket que será associado a Tag.
		/// </summary>
        public int AssinaturaId { get; set; }
    }
}
