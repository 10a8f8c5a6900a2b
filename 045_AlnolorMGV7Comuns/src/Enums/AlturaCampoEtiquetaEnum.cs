/*
 * Names the label field heights, each value being the pixel count its Description states, at 8
 * pixels per millimetre, so pixel72 is 72 and reads 9 mm.
 */
using Alnolor.Componentes.Atributos;
using System.ComponentModel;

#nullable disable
namespace Alnolor.MGV7.Comuns.Enums;

public enum AlturaCampoEtiquetaEnum
{
    [Description("64 pixels (8 milímetros)")]
    [TraducaoTag(115131)]
    pixel64 = 64, // 0x00000040
    [Description("72 pixels (9 milímetros)")]
    [TraducaoTag(115132)]
    pixel72 = 72, // 0x00000048
    [Description("80 pixels (10 milímetros)")]
    [TraducaoTag(115133)]
    pixel80 = 80, // 0x00000050
    [Description("88 pixels (11 milímetros)")]
    [TraducaoTag(115134)]
    pixel88 = 88, // 0x00000058
    /// <summary>
    /// NaoUtilizar is -1, the only value outside the pixel range.
    /// </summary>
    [Description("Não utilizar!!!")]
    [TraducaoTag(115135)]
    NaoUtilizar = -1, // 0xFFFFFFFF
    [Description("56 pixels (7 milímetros)")]
    [TraducaoTag(115136)]
    pixel56 = 56, // 0x00000038
}
