/*
 * Ticket message visibility: normal is 0 and internal is 1.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoMensagemChamado
    {
        Normal = 0,

        Interna = 1
    }
}
