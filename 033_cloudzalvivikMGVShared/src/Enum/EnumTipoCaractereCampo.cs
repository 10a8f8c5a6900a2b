using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.MGV.Shared.Attributes;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Values are sparse, from 8 up to 250, and each member name ends with its own value (Numerico8
    /// = 8). Any stored number must be read as that value, never as a position in the list.
    /// </summary>
    public enum EnumTipoCaractereCampo
    {
        /// <summary>
        /// FonteTexto holds a CSS-style font string. AlturaTexto and LarguraTexto hold the height
        /// and width for that font.
        /// </summary>
        [TraducaoTag(5561)]
        [Description("Fonte 1 - 2,125 mm x 1,5 mmXX")]
        [FonteTexto("10px Arial")]
        [AlturaTexto(17)]
        [LarguraTexto(12)]
        Numerico8 = 8,
        [TraducaoTag(5562)]
        [Description("Fonte 2 - 1,375 mm x 0,875 mmXX")]
        [FonteTexto("9px Arial")]
        [AlturaTexto(11)]
        [LarguraTexto(7)]
        Alphanumerico116 = 116,
        [TraducaoTag(5567)]
        [Description("Fonte 3 - 1,625 mm x 0,875 mmXX")]
        [FonteTexto("10.8px Arial")]
        [AlturaTexto(13)]
        [LarguraTexto(7)]
        Alphanumerico118 = 118,
        [TraducaoTag(5587)]
        [Description("Fonte 4 - 2 mm x 0,875 mmXX")]
        [FonteTexto("10px Serif")]
        [AlturaTexto(16)]
        [LarguraTexto(7)]
        Alphanumerico119 = 119,
        /// <summary>
        /// This is the only non-whole width here (9.14), so LarguraTexto values cannot be assumed
        /// to be integers.
        /// </summary>
        [TraducaoTag(5563)]
        [Description("Fonte 5 - 2,25 mm x 1,125 mmXX")]
        [FonteTexto("Bold 13px Narrow Arial")]
        [AlturaTexto(18)]
        [LarguraTexto(9.14)]
        Alphanumerico222 = 222, 
        [TraducaoTag(5564)]
        [Description("Fonte 6 - 3 mm x 1,625 mmXX")]
        [FonteTexto("Bold 16px Narrow Arial")]
        [AlturaTexto(24)]
        [LarguraTexto(13)]
        Alphanumerico230 = 230, 
        [TraducaoTag(5565)]
        [Description("Fonte 7 - 5 mm x 2,5 mmXX")]
        [FonteTexto("34px Swiss911 XCm BT")]
        [AlturaTexto(40)]
        [LarguraTexto(20)]
        Alphanumerico247 = 247,
        [TraducaoTag(5566)]
        [Description("Fonte 8 - 8 mm x 4 mmXX")]
        [FonteTexto("52px Swiss911 XCm BT")]
        [AlturaTexto(64)]
        [LarguraTexto(32)]
        Numerico250 = 250,
    }
}
