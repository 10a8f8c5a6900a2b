// ReSharper disable once CheckNamespace

using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Values are implicit, 0 to 7 in declaration order, so reordering or inserting members changes
    /// the stored numbers. They line up with one bit per label (01 = 1, 02 = 2, 03 = 4), so a
    /// combined member equals the sum of its labels. For example, FormatarNaEtiqueta01_03 = 5 = 1 +
    /// 4, even though the enum has no Flags attribute.
    /// </summary>
    public enum EnumTipoFormatacaoCampo
    {
        [TraducaoTag(5552)]
        [Description("Não Formatar")]
        NaoFormatar,

        [TraducaoTag(5553)]
        [Description("Formatar na Etiqueta 01")]
        FormatarNaEtiqueta01,

        [TraducaoTag(5554)]
        [Description("Formatar na Etiqueta 02")]
        FormatarNaEtiqueta02,

        [TraducaoTag(5555)]
        [Description("Formatar nas Etiquetas 01 e 02")]
        FormatarNaEtiqueta01_02,

        [TraducaoTag(5556)]
        [Description("Formatar na Etiqueta 03")]
        FormatarNaEtiqueta03,

        [TraducaoTag(5557)]
        [Description("Formatar nas Etiquetas 01 e 03")]
        FormatarNaEtiqueta01_03,

        [TraducaoTag(5558)]
        [Description("Formatar nas Etiquetas 02 e 03")]
        FormatarNaEtiqueta02_03,

        [TraducaoTag(5560)]
        [Description("Formatar nas Etiquetas 01, 02 e 03")]
        FormatarNaEtiqueta01_02_03,
    }
}
