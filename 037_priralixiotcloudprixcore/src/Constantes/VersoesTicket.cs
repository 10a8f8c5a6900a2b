/*
 * Version tag for ticket messages; "0" is the only value.
 */
namespace priralix.iot.cloud.prix.core.Constantes
{
    public class VersoesTicket
    {
        public const string VERSAO_00 = "0";
    }
}
