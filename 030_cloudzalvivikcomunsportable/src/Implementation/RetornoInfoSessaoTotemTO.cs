namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Session details of a kiosk. The dates are strings, so the receiving side does any parsing
    /// and time-zone handling.
    /// </summary>
    public class RetornoInfoSessaoTotemTO
    {
        /// <summary>
		/// Id do Totem registrado na Cloud Zalvivik
		/// </summary>
        public int TotemId { get; set; }
        /// <summary>
		/// Código do Totem Associado
		/// </summary>
        public string Codigo { get; set; }
        /// <summary>
		/// Descrição do totem associado
		/// </summary>
        public string Descricao { get; set; }
        /// <summary>
		/// Id da assinatura onde o Totem esá associado
		/// </summary>
        public int AssinaturaId { get; set; }
        /// <summary>
		/// Token de sessão atual do Totem.
		/// </summary>
        public string SessaoId { get; set; }
        /// <summary>
		/// Data de criação da Sessão
		/// </summary>
        public string SessaoInicio { get; set; }
        /// <summary>
		/// Data de ultimo acesso da sessão.
		/// </summary>
        public string SessaoUltimoAcesso { get; set; }
        /// <summary>
		/// Ip do Computador que deu início a sessão.
		/// </summary>
        public string SessaoIp { get; set; }
        /// <summary>
		/// Indica se esta sessão é válida.
		/// </summary>
        public bool SessaoAtiva { get; set; }
        /// <summary>
		/// Dados do Informe de sessão que Devem ser apresentados no Log.
		/// </summary>
        public string InfoSessao { get; set; }
    }
}
