namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Session validation request, pairing the kiosk id with the session token it holds.
    /// </summary>
    public class ValidarSessaoTotemTO
    {
        /// <summary>
		/// Id do Totem registrado na Cloud Zalvivik
		/// </summary>
        public int TotemId { get; set; }
        /// <summary>
		/// ID da sessão do computador atual do Totem na Cloud Zalvivik.
		/// </summary>
        public string SessaoId { get; set; }
    }
}
