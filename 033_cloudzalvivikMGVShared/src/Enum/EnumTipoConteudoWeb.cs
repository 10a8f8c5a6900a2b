/*
 * Defines two web content kinds, Local and Url, each tagged with a translation tag, a display
 * description and an associated product name.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoConteudoWeb
    {
        [TraducaoTag(124440)]
        [Description("Local")]
        [ProdutoAssociado("MGV Cloud")]
        Local,

        [TraducaoTag(124441)]
        [Description("Url")]
        [ProdutoAssociado("MGV Cloud")]
        Url
    }
}
