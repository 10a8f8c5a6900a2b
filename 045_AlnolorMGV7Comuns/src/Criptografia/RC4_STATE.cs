/*
 * Declares a struct with sequential layout holding two bytes and a 256-character inline string,
 * shaped for marshaling to unmanaged code.
 */
#region usings

using System.Runtime.InteropServices;

#endregion

namespace Alnolor.MGV7.Comuns.Criptografia
{
#pragma warning disable 1591

    [StructLayout(LayoutKind.Sequential)]
    internal struct RC4_STATE
    {
        public byte x;
        public byte y;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string text;
    }

#pragma warning restore 1591
}
