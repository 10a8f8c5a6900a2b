/*
 * Chooses whether data is handled as Base64 text or as raw binary.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumBaseDados
    {
        Base64,
        Binaria
    }
}
