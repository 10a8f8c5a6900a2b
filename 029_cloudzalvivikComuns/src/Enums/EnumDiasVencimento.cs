/*
 * Allowed billing due days, where each value equals its day of the month; for example,
 * DiaVencimentoCobranca_15 is 15.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumDiasVencimento
    {
        DiaVencimentoCobranca_01 = 1,
        DiaVencimentoCobranca_05 = 5,
        DiaVencimentoCobranca_10 = 10,
        DiaVencimentoCobranca_15 = 15,
        DiaVencimentoCobranca_20 = 20,
        DiaVencimentoCobranca_25 = 25
    }
}
