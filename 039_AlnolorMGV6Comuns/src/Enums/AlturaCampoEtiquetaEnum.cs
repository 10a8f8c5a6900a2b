/*
 * Label field heights whose numeric values equal the pixel count, with Description text and
 * translation tags. The descriptions imply 8 pixels per millimetre, so 64 pixels is 8 mm.
 * NaoUtilizar is -1, and pixel56 is declared last although it is the smallest.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum AlturaCampoEtiquetaEnum
    {
        [Description("64 pixels (8 milímetros)")]
        [TraducaoTag(115131)]
        pixel64 = 64,

        [Description("72 pixels (9 milímetros)")]
        [TraducaoTag(115132)]
        pixel72 = 72,

        [Description("80 pixels (10 milímetros)")]
        [TraducaoTag(115133)]
        pixel80 = 80,

        [Description("88 pixels (11 milímetros)")]
        [TraducaoTag(115134)]
        pixel88 = 88,

        [Description("Não utilizar!!!")]
        [TraducaoTag(115135)]
        NaoUtilizar = -1,

        [Description("56 pixels (7 milímetros)")]
        [TraducaoTag(115136)]
        pixel56 = 56
    }
}
