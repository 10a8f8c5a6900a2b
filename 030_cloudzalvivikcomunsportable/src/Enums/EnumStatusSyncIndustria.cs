/*
 * Industry-sync statuses with fixed hex values; the declaration order does not follow the numeric
 * order.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumStatusSyncIndustria
    {
        Enviado = 0x45,
        Aguardando = 0x41,
        Sincronizado = 0x53,
        Erro = 0x58
    }
}
