/*
 * Two results, Aprovado (1) and TentarNovamente (2); 0 has no member.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumRetornoSolicitacaoAjudaScanAndGo
    {
        Aprovado = 1,
        TentarNovamente = 2,
    }
}
