/*
 * Days of the week as single bits from 1 to 64, so several days can be OR-combined.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumDiaSemanaBit
    {
        Domingo = 1,
        Segunda = 2,
        Terca = 4,
        Quarta = 8,
        Quinta = 16,
        Sexta = 32,
        Sabado = 64
    }
}
