namespace Alnolor.MGV6.Comuns.Utils.Enums
{
    /// <summary>
    /// Values are separate bits (0x800, 0x1000, 0x2000), so they can be combined with OR.
    /// </summary>
    public enum FSoundInitFlagsEnum
    {
        Defered = 0x800,
        Light = 0x1000,
        Full = 0x2000
    }
}
