/*
 * Commissioned-party kinds; the only member, Revendedor, has the explicit value 82.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoComissionado
    {
        Revendedor = 82
    }
}
