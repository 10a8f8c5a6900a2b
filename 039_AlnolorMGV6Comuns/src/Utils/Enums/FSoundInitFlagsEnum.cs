/*
 * Each value is a distinct power of two (2048, 4096, 8192), so they can be combined with bitwise
 * OR.
 */
namespace Alnolor.MGV6.Comuns.Utils.Enums
{
    public enum FSoundInitFlagsEnum : int
    {
        Defered = 2048,
        Light = 4096,
        Full = 8192,
    }
}
