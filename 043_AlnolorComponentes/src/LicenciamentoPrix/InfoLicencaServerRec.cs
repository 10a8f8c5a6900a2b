/*
 * One license entry for marshaling: a count byte, then inline byte arrays of 4, 2, 16 and 16
 * bytes, 39 bytes in all with no padding.
 */
using System;
using System.Runtime.InteropServices;

namespace Alnolor.Componentes.LicenciamentoPrix
{
    public struct InfoLicencaServerRec
    {
        public Byte NumLicencas;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] Software;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] Codigo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] Funcionalidades;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] NumeroSerie;
    }
}
