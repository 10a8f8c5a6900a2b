namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Ticket lookup result. Identificador may hold several codes separated by '|', so split it
    /// before comparing a single tag.
    /// </summary>
    public class RetornoConsultaTicketTotemTO
    {
        /// <summary>
		/// ID do Ticket na Cloud Zalvivik.
		/// </summary>
        public long Id { get; set; }
        /// <summary>
		/// Código do Ticket na Cloud Zalvivik.
		/// </summary>
        public string Codigo { get; set; }
        /// <summary>
		/// Vinculo/Aassociado para o Id na solução do cliente separado por | (tag RFID, código do cartão, etc). Essa mesma tag é gravada na etiqueta impressa.
		/// </summary>
        public string Identificador { get; set; }
        /// <summary>
		/// Placa do ticket no Pacote Zalvivik.
		/// </summary>
        public string Placa { get; set; }
        /// <summary>
		/// Estado do ticket no Pacote Zalvivik.
		/// </summary>
        public string Estado { get; set; }
    }
}
