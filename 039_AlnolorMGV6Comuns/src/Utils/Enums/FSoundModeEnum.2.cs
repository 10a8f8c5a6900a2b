namespace Alnolor.MGV6.Comuns.Utils.Enums
{
    /// <summary>
    /// Backed by uint so InternetStream, 0x80000000, fits; an int base could not hold it.
    /// </summary>
    public enum FSoundModeEnum : uint
    {
        LoopOff = 1,
        LoopNormal = 2,

        OitoBits = 8,
        DesesseisBits = 16,

        Mono = 32,
        Stereo = 64,

        Unsigned = 128,
        Signed = 256,
        Streamable = 0x4000,
        CarregaNaMemoria = 0x8000,
        ForcaMono = 0x40000,
        HabilitaEfeitos = 0x100000,
        MultiCanal = 0x4000000,
        InternetStream = 0x80000000,
        /// <summary>
        /// Combined flags: 32 | 256 | 16 = 304, meaning mono, signed, 16-bit.
        /// </summary>
        Normal = Mono | Signed | DesesseisBits,
    }
}
