/*
 * Two version tags, "0" and "1", for ControlePatio messages.
 */
namespace priralix.iot.cloud.prix.core.Constantes
{
    public class VersoesControlePatio
    {
        public const string VERSAO_00 = "0";
        public const string VERSAO_01 = "1";
    }
}
