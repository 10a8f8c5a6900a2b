/*
 * Version tag for generic alert messages; "0" is the only value.
 */
namespace priralix.iot.cloud.prix.core.Constantes
{
    public class VersoesAlertaGenerico
    {
        public const string VERSAO_00 = "0";
    }
}
