/*
 * Lists three label widths, each holding its size in millimetres in TamanhoEmMilimetros. The
 * members have implicit values, so sessentamm is 0 and the default, and reordering them renumbers
 * all three.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.MGV.Shared.Attributes;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;

/// <summary>
/// Largura da etiqueta da Balança em milimetros
/// </summary>
public enum EnumLarguraEtiqueta
{
    [TraducaoTag(5163)]
    [Description("60mmXX")]
    [TamanhoEmMilimetros(60)]
    sessentamm,

    [TraducaoTag(5164)]
    [Description("40mmXX")]
    [TamanhoEmMilimetros(40)]
    quarentamm,

    [TraducaoTag(5165)]
    [Description("30mmXX")]
    [TamanhoEmMilimetros(30)]
    trintamm
}
