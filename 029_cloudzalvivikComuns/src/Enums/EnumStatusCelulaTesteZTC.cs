/*
 * Three outcomes, 0 to 2; NAO_AVALIADO is 0 and so the default.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusCelulaTesteZTC
    {
        NAO_AVALIADO = 0,
        APROVADO = 1,
        REPROVADO = 2
    }
}
