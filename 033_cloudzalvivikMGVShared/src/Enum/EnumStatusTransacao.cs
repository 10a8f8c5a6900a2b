/*
 * Two states, Efetuada (0), which is default(T), and Cancelada (1).
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumStatusTransacao
    {
        Efetuada = 0,
        Cancelada = 1
    }
}
