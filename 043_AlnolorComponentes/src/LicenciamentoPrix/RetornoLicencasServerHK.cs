/*
 * License list reply: 20 inline InfoLicencaServerRec entries of 39 bytes, then three status bytes,
 * 780 + 3 = 783 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace Alnolor.Componentes.LicenciamentoPrix
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RetornoLicencasServerHK
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public InfoLicencaServerRec[] Licencas;
        public Byte Retorno;
        public Byte Tipo;
        public Byte Controle;
    }
}
