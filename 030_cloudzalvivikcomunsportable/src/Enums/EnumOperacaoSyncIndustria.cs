/*
 * Industry-sync operation codes, each fixed to an explicit hex value.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumOperacaoSyncIndustria
    {
        Inclusao = 0x49,
        Alteracao = 0x41,
        Exclusao = 0x45
    }
}
