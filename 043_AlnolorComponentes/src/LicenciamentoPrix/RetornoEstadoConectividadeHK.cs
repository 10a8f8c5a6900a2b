/*
 * Connectivity status reply: three status bytes come first, then a 256-byte message, packed with
 * Pack = 1 into 259 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace Alnolor.Componentes.LicenciamentoPrix
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RetornoEstadoConectividadeHK
    {
        public Byte Retorno;
        public Byte Tipo;
        public Byte Controle;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public Byte[] Mensagem;
    }
}
