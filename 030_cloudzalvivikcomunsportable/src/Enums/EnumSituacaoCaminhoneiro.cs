/*
 * Driver status. Inativo is 0, so an unset value reads as inactive.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumSituacaoCaminhoneiro
    {
        Inativo,
        Ativo
    }
}
