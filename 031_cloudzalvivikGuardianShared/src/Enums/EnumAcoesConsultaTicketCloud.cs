/*
 * Lists ticket query actions, with Nenhum as the zero default.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumAcoesConsultaTicketCloud
    {
        Nenhum = 0,
        MarcarParaExportar = 1,
    }
}
