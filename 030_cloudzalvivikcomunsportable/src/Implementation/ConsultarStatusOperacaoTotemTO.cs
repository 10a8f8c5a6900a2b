namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Polling request for an operation started earlier. GuidOperacao is held as a string, so the
    /// format is not checked here.
    /// </summary>
    public class ConsultarStatusOperacaoTotemTO
    {
        /// <summary>
		/// Código da operação que será realizada.
		/// </summary>
        public string GuidOperacao { get; set; }

        /// <summary>
		/// Identificador da assinatura onde o totem está localizado.
		/// </summary>
        public int AssinaturaId { get; set; }
    }
}
