namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Schedule data for display. All four fields are preformatted strings, so the kiosk shows them
    /// as received and does not parse dates from them.
    /// </summary>
    public class RetornoAgendamentoTotemTO
    {
        /// <summary>
		/// Descrição da agenda vinculada ao veiculo
		/// </summary>
        public string DescricaoAgenda { get; set; }
        /// <summary>
		/// Data agendada
		/// </summary>
        public string DescricaoDataAgendada { get; set; }
        /// <summary>
		/// Data de chegada
		/// </summary>
        public string DescricaoDataChegada { get; set; }
        /// <summary>
		/// Horario da agenda
		/// </summary>
        public string DescricaoTempo { get; set; }
    }
}
