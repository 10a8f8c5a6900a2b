namespace priralix.iot.cloud.prix.core.Constantes
{
    public class VersoesMonitoramento
    {
        /// <summary>
        /// Values 1 to 5 select a device model or application rather than ordered revisions, so
        /// they must not be compared as greater or lesser.
        /// </summary>
        public const string VERSAO_00 = "0";   // Versão do monitoramento dos centralizadores/indicadores
        public const string VERSAO_MONITORAMENTO_TI400TI500 = "1";   // 1 - Informações de versões de aplicações e firmwares diferente de 0
        public const string VERSAO_MONITORAMENTO_TI420 = "2";   // 2 - Informações de versões de aplicações e firmwares diferente de 0
        public const string VERSAO_MONITORAMENTO_IT8000E = "3"; // Monitoramento dos IT8000E não rateados pelos centralizadores
        public const string VERSAO_MONITORAMENTO_TI400_PESOONLINE = "4"; // Versão do monitoramento dos indicadores TI400 com aplicação PesoOnline
        public const string VERSAO_MONITORAMENTO_TI500_PESOONLINE = "5"; // Versão do monitoramento dos indicadores TI500 com aplicação PesoOnline
    }
}
