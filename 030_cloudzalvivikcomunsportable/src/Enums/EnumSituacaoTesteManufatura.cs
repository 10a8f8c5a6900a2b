/*
 * States of a manufacturing test, used as the Status of the burn-in and vibration test objects.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumSituacaoTesteManufatura
    {
        Pendente,
        EmExecucao,
        EmPausa,
        Executado,
        Erro
    }
}
