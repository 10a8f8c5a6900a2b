namespace priralix.iot.cloud.prix.core.Constantes
{
    public class VersoesAlertas
    {
        /// <summary>
        /// Receivers read these as versions of the alert payload layout.
        /// </summary>
        public const string VERSAO_00 = "0"; // Versão das mensagens de alertas dos dispositivos
        public const string VERSAO_01 = "1"; // Inclusão do IdAplicacao nas mensagens de alertas
    }
}
