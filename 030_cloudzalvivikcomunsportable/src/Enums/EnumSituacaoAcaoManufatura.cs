/*
 * Lifecycle of a manufacturing action; Pendente is the zero default.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumSituacaoAcaoManufatura
    {
        Pendente,
        EmExecucao,
        Executada
    }
}
