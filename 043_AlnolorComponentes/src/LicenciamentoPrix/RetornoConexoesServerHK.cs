/*
 * Connections reply: a 48-byte message followed by three status bytes, packed with Pack = 1 into
 * 51 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace Alnolor.Componentes.LicenciamentoPrix
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RetornoConexoesServerHK
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public Byte[] Mensagem;
        public Byte Retorno;
        public Byte Tipo;
        public Byte Controle;       
    }
}
