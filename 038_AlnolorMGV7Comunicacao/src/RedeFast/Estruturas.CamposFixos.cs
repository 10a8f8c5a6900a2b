using System.Runtime.InteropServices;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    /// <summary>
    /// Inline fixed-width fields of BUFFER_ITEM and HEADER5_BALANCA. Widths follow the twin record
    /// BUFFER_ITEM_NOVA_NUTRICIONAL and the HB_Qtd* constants.
    /// </summary>
    internal partial class Estruturas
    {
        public partial struct BUFFER_ITEM
        {
            [StructLayout(LayoutKind.Sequential, Size = 6)] public struct aw { public byte FixedElementField; }
            [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ax { public byte FixedElementField; }
            [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ay { public byte FixedElementField; }
            [StructLayout(LayoutKind.Sequential, Size = 25)] public struct az { public byte FixedElementField; }
            [StructLayout(LayoutKind.Sequential, Size = 25)] public struct ba { public byte FixedElementField; }
            [StructLayout(LayoutKind.Sequential, Size = 3)] public struct bb { public byte FixedElementField; }
            [StructLayout(LayoutKind.Sequential, Size = 3)] public struct bc { public byte FixedElementField; }
            [StructLayout(LayoutKind.Sequential, Size = 12)] public struct bd { public byte FixedElementField; }
            [StructLayout(LayoutKind.Sequential, Size = 6)] public struct be { public byte FixedElementField; }
        }

        public partial struct HEADER5_BALANCA
        {
            [StructLayout(LayoutKind.Sequential, Size = HB_QtdPalavraGravidadeAlnolor)] public struct af { public byte FixedElementField; }
            [StructLayout(LayoutKind.Sequential, Size = HB_QtdRegiaoEscolhida)] public struct ag { public byte FixedElementField; }
        }
    }
}
