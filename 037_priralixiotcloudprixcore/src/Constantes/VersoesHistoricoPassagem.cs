/*
 * Version tag for HistoricoPassagem messages; "0" is the only value.
 */
namespace priralix.iot.cloud.prix.core.Constantes
{
    public class VersoesHistoricoPassagem
    {
        public const string VERSAO_00 = "0";
    }
}
