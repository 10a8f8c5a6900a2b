/*
 * Label price modes, each with a TraducaoTag and a Description.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Values 1 to 4 cover normal, promotional, and two three-price modes. Per their Description
    /// texts, one three-price mode prints a single price on the label and the other prints all
    /// three.
    /// </summary>
    public enum EnumTipoPrecoEtiqueta 
    {
        [TraducaoTag(5936)]
        [Description("NormalXX")]
        Normal = 1,

        [TraducaoTag(5937)]
        [Description("PromocionalXX")]
        Promocional = 2,

        [TraducaoTag(5938)]
        [Description("Três Preços - Preço Único na EtiquetaXX")]
        TresPrecoPrecoUnico = 3,

        [TraducaoTag(5939)]
        [Description("Três Preços - 3 Preços na EtiquetaXX")]
        TresPrecosNaEtiqueta = 4
    }
}
