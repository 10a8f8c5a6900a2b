namespace priralix.iot.cloud.prix.core.Constantes
{
    public class VersoesInventario
    {
        /// <summary>
        /// Each version adds fields on top of the previous one, so higher numbers carry a superset
        /// of the data.
        /// </summary>
        public const string VERSAO_00 = "0";   // Versão do inventario de centralizadores/indicadores
        public const string VERSAO_01 = "1";   // Inclusão do deviceId no inventario dos indicadores
        public const string VERSAO_02 = "2";   // Versão do inventario com inclusão do Hostname dos Centralizadores/Indicadores
        public const string VERSAO_03 = "3";   // Versão do inventario com inclusão do Uptime dos IT8000
        public const string VERSAO_04 = "4";  // Versão do inventario com inclusão da Data Hora e Timezone.
    }
}
