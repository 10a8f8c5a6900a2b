/*
 * Sort direction, ascending (1) or descending (2), each with a Description and a TraducaoTituloTag
 * label.
 */
using cloud.zalvivik.comuns.Attributes;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoOrdenacao
    {
        [Description("Crescente")]
        [TraducaoTituloTag(490)]
        Crescente = 1,

        [Description("Descrecente")]
        [TraducaoTituloTag(491)]
        Descrecente = 2
    }
}
