/*
 * Operation kind, crossdocking (0) or freezing (1), each with a Description and a TraducaoTag.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoOperacao
    {
        [Description("Crossdocking")]
        [TraducaoTag(692)]
        Crossdocking = 0,

        [Description("Congelamento")]
        [TraducaoTag(693)]
        Congelamento = 1
    }
}
