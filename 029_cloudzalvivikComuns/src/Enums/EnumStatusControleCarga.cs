/*
 * Seven states, 0 to 6, with no attributes; Pendente is the default 0.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusControleCarga
    {
        Pendente = 0,
        AguardandoAssociacao = 1,
        AssociacaoSolicitada = 2,
        AssociacaoConcluida = 3,
        BalancaSemGatewayIniciada = 4,

        ConcluidoComSucesso = 5,
        ConcluidoComFalha = 6
    }
}
