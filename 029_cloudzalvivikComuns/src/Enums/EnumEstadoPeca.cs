/*
 * Part states: 4512–4516 are consecutive, then Retrabalhada jumps to 6680.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumEstadoPeca
    {
        Criada = 4512,
        EmUso = 4513,
        Removida = 4514,
        Recondicionada = 4515,
        Descarte = 4516,
        Retrabalhada = 6680
    }
}
