/*
 * Sequential-layout struct of two byte fields followed by a fixed 256-character inline string,
 * laid out for native marshalling.
 */
using System.Runtime.InteropServices;

namespace Alnolor.MGV6.Comuns.Criptografia
{


    [StructLayout(LayoutKind.Sequential)]
    internal struct RC4_STATE
    {
        public byte x;
        public byte y;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string text;
    }
     
}
