/*
 * Web content source, local (0) or URL (1). Each member carries a TraducaoTag, a Description and
 * the same ProdutoAssociado string.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoConteudoWeb
    {
        [TraducaoTag(124440)]
        [Description("Local")]
         [ProdutoAssociado("MGV Cloud")]
        Local = 0,
        [TraducaoTag(124441)]
        [Description("Url")]
        [ProdutoAssociado("MGV Cloud")]
        Url = 1
    }
}
