/*
 * Same three values as EnumStatusCelulaTesteZTC, from NAO_AVALIADO 0 to REPROVADO 2.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusCelulaTesteZTCDigital
    {
        NAO_AVALIADO = 0,
        APROVADO = 1,
        REPROVADO = 2
    }
}
