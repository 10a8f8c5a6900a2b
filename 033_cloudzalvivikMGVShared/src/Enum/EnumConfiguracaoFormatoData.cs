/*
 * Lists the selectable date formats, each with a Description that shows the pattern and a
 * translation tag equal to 125205 plus its implicit value. For example, AAAAMMDD (11) carries
 * 125216.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;

public enum EnumConfiguracaoFormatoData
{
    #region Enums traduzidos
    /// <summary>
    /// In member names, an underscore stands for a slash and _DOT_ for a period. DD_MM_AA is value
    /// 0, the enum's language default, and is the format the Description labels Default.
    /// </summary>
    [Description("DD/MM/AA (Default)")]
    [TraducaoTag(125205)]
    DD_MM_AA,


    [Description("DD.MM.AA")]
    [TraducaoTag(125206)]
    DD_DOT_MM_AA,


    [Description("DDMMAA")]
    [TraducaoTag(125207)]
    DDMMAA,


    [Description("DD/MM/AAAA")]
    [TraducaoTag(125208)]
    DD_MM_AAAA,

    [Description("DD.MM.AAAA")]
    [TraducaoTag(125209)]
    DD_DOT_MM_AAAA,

    [Description("DDMMAAAA")]
    [TraducaoTag(125210)]
    DDMMAAAA,

    [Description("AA/MM/DD")]
    [TraducaoTag(125211)]
    AA_MM_DD,

    [Description("AA.MM.DD")]
    [TraducaoTag(125212)]
    AA_DOT_MM_DD,

    [Description("AAMMDD")]
    [TraducaoTag(125213)]
    AAMMDD,

    [Description("AAAA/MM/DD")]
    [TraducaoTag(125214)]
    AAAA_MM_DD,

    [Description("AAAA.MM.DD")]
    [TraducaoTag(125215)]
    AAAA_DOT_MM_DD,

    [Description("AAAAMMDD")]
    [TraducaoTag(125216)]
    AAAAMMDD
    #endregion
}
