/*
 * Three outcomes, 0 to 2, with NAO_AVALIADA as the default.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusCelulaBurnIn
    {
        NAO_AVALIADA = 0,
        APROVADA = 1,
        REPROVADA = 2
    }
}
