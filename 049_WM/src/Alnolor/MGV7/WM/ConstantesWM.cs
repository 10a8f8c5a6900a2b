/*
 * Reply bytes sent to scales: ACK accepts a message and NAK rejects it.
 */
namespace Alnolor.MGV7.WM
{
    internal static class ConstantesWM
    {
        public const byte ACK = 0x06;
        public const byte NAK = 0x15;

        public static readonly byte[] retornoACK = new byte[]{ACK};

     }
}
