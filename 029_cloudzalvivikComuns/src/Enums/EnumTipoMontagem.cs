/*
 * Assembly kinds: initial is 0, maintenance is 1 and continuation is 2.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoMontagem
    {
        MontagemInicial = 0,
        Manutencao = 1,
        ContinuacaoMontagem = 2
    }
}
