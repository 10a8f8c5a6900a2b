/*
 * Four states, 0 to 3, with no attributes; Pendente is the default.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusSolicitacaoTarefa
    {
        Pendente = 0,
        EmExecucao = 1,
        ExecutadoComSucesso = 2,
        ExecutadoComFalha = 3
    }
}
