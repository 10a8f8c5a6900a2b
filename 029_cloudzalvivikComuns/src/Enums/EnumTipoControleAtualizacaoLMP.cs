/*
 * LMP update control modes: block, advance or redirect, valued 1 to 3.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoControleAtualizacaoLMP
    {
        BloqueioAtualizacaoLMP=1,
        AdiantarAtualizacaoLMP=2,
        DirecionarAtualizacaoLMP=3
    }
}
