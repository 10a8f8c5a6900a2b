/*
 * Extended license entry for marshaling: the fields of InfoLicencaServerRec plus a trailing
 * 33-byte IdLicenca, so 39 + 33 = 72 bytes.
 */
using System.Runtime.InteropServices;

namespace Alnolor.Componentes.LicenciamentoPrix
{
    public struct InfoLicencaServerRecV2
    {
        public byte NumLicencas;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Software;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Codigo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Funcionalidades;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] NumeroSerie;
        /// <summary>
        /// Placed last, so the first 39 bytes keep the older record's offsets.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] IdLicenca;
    }
}
