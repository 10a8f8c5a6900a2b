namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Session check result. Motivo is meant to be read when SessaoValida is false.
    /// </summary>
    public class RetornoValidarSessaoTotemTO
    {
        /// <summary>
		/// Propriedade do tipo bool que checa se a session do totem é válida.
		/// </summary>
        public bool SessaoValida { get; set; }

        /// <summary>
		/// Mensagem de retorno indicando o motivo da session do totem ser inválida.
		/// </summary>
        public string Motivo { get; set; }
    }
}
