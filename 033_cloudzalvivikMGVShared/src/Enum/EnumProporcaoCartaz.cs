/*
 * Six aspect ratios; each member's Description holds the ratio text and every member carries
 * ProdutoAssociado naming MGV Cloud.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumProporcaoCartaz
    {
        /// <summary>
        /// The numeric value is an index, not the ratio: Proporcao1 is 0 while its Description is
        /// 11:8, and Proporcao6 is 5 for 16:9.
        /// </summary>
        [Description("11:8")]
        [TraducaoTag(11111)]
        [ProdutoAssociado("MGV Cloud")]
        Proporcao1 = 0,

        [Description("13:7")]
        [TraducaoTag(11111)]
        [ProdutoAssociado("MGV Cloud")]
        Proporcao2 = 1,

        [Description("4:3")]
        [TraducaoTag(11111)]
        [ProdutoAssociado("MGV Cloud")]
        Porporcao3 = 2,

        [Description("5:3")]
        [TraducaoTag(11111)]
        [ProdutoAssociado("MGV Cloud")]
        Proporcao4 = 3,
        [Description("7:3")]

        [TraducaoTag(11111)]
        [ProdutoAssociado("MGV Cloud")]
        Proporcao5 = 4,

        [Description("16:9")]
        [TraducaoTag(11111)]
        [ProdutoAssociado("MGV Cloud")]
        Proporcao6 = 5
    }
}
