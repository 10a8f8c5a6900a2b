/*
 * Same layout with 20 InfoLicencaServerRecV2 entries of 72 bytes, then three status bytes: 1440 +
 * 3 = 1443 bytes.
 */
using System.Runtime.InteropServices;

namespace Alnolor.Componentes.LicenciamentoPrix
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RetornoLicencasServerHKV2
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public InfoLicencaServerRecV2[] Licencas;
        public byte Retorno;
        public byte Tipo;
        public byte Controle;
    }
}
