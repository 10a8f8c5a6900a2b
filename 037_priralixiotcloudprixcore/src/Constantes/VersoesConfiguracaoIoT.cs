/*
 * Configuration version tags, one per indicator model: TI400/500, TI420 and IT8000E, numbered "1"
 * to "3".
 */
namespace priralix.iot.cloud.prix.core.Constantes
{
    public class VersoesConfiguracaoIoT
    {
        public const string VERSAO_CONFIGURACAO_TI400500 = "1";
        public const string VERSAO_CONFIGURACAO_TI420 = "2";
        public const string VERSAO_CONFIGURACAO_IT8000E = "3";
    }
}
