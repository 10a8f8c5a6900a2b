/*
 * Integer and text constants for the status of industrial indicators and their cells; the cell
 * codes run from 1 to 4 for normal, alert, failure and inactive, and the texts pair with them,
 * with two separate failure texts.
 */
namespace priralix.iot.cloud.prix.core.Constantes
{
    public class StatusSinoticoIndustria
    {
        /// <summary>
        /// These three indicator codes are consecutive, separate from the IT8000E pair, which
        /// starts at 0.
        /// </summary>
        public const int INDICADOR_NORMAL = 0x324;
        public const int INDICADOR_ALERTA = 0x325;
        public const int INDICADOR_FALHA = 0x326;
        public const int INDICADOR_IT8000E_NORMAL = 0;
        public const int INDICADOR_IT8000E_ALERTA = 1;

        public const int CELULA_STATUS_NORMAL = 1;
        public const int CELULA_STATUS_ALERTA = 2;
        public const int CELULA_STATUS_FALHA = 3;
        public const int CELULA_STATUS_INATIVA = 4;

        public const string CELULA_NORMAL = "Célula em funcionamento normal";
        public const string CELULA_ALERTA = "Célula em alerta por erros de comunicação";
        public const string CELULA_FALHA = "Célula em falha por erros de comunicação";
        public const string CELULA_FALHA_FALTA_COMUNICACAO = "Célula em falha por falta de comunicação";
        public const string CELULA_INATIVA = "Célula foi desativada no indicador";
    }
}
