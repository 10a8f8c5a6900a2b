/*
 * Mode flags over uint where every member except Normal is a single bit, so modes combine with
 * bitwise OR.
 */
namespace Alnolor.MGV6.Comuns.Utils.Enums
{
    public enum FSoundModeEnum : uint
    {
        LoopOff = 0x00000001,
        LoopNormal = 0x00000002,
        OitoBits = 0x00000008,
        DesesseisBits = 0x00000010,
        Mono = 0x00000020,
        Stereo = 0x00000040,
        Unsigned = 0x00000080,
        Signed = 0x00000100,
        Streamable = 0x00004000,
        CarregaNaMemoria = 0x00008000,
        ForcaMono = 0x00040000,
        HabilitaEfeitos = 0x00100000,
        MultiCanal = 0x04000000,
        /// <summary>
        /// This top bit, 0x80000000, is above int.MaxValue and fits only because the underlying
        /// type is uint.
        /// </summary>
        InternetStream = 0x80000000,
        /// <summary>
        /// Worked out as 0x10 | 0x20 | 0x100 = 0x130.
        /// </summary>
        Normal = DesesseisBits | Mono | Signed,
    }
}
