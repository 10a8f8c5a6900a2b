/*
 * Part suppliers: AT, valued 1, is the only member, so 0 names none.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumFornecedorPeca
    {
        AT = 1
    }
}
