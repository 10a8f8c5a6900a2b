/*
 * Single-letter codes naming a message category; all eight are distinct, and ARQUIVO is "L" while
 * "A" belongs to ALERTA.
 */
namespace priralix.iot.cloud.prix.core.Constantes
{
    public class TipoMensagemIoT
    {
        public const string TESTE = "T";
        public const string MANUTENCAO = "M";
        public const string OPERACAO = "O";
        public const string ALERTA = "A";
        public const string DADOS_SINTETIZADOS = "S";
        public const string REAL_TIME = "R";
        public const string FEEDBACK_CLOUD = "F";
        public const string ARQUIVO = "L";
    }
}
