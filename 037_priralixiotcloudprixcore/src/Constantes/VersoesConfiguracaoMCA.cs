/*
 * Version tag for MCA configuration messages; "0" is the only value.
 */
namespace priralix.iot.cloud.prix.core.Constantes
{
    public class VersoesConfiguracaoMCA
    {
        public const string VERSAO_00 = "0";
    }
}
