/*
 * Sizes 1 to 3; no member is 0, which is the default value.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTamanhoItem
    {
        PEQUENO = 1,
        MEDIO = 2,
        GRANDE = 3
    }
}
