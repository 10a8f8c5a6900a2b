/*
 * Player types, each with a translation tag, a Description and the same ProdutoAssociado value.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoMITPlayer
    {
        /// <summary>
        /// Values start at 13, so 0 through 12 are unnamed, and default(T) of this type is an
        /// unnamed 0.
        /// </summary>
        [TraducaoTag(124304)]
        [Description("Mit Player LightXX")]
        [ProdutoAssociado("MGV Cloud")]
        MitPlayerLight = 13,

        [TraducaoTag(124305)]
        [Description("Mit Cast ProXX")]
        [ProdutoAssociado("MGV Cloud")]
        MitCastPro = 14
    }
}
