/*
 * Whether a URL comes from a local source or a link. PorLocal at 0 is default(T).
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoUrl
    {
        [TraducaoTag(124210)]
        [Description("Localxx")]
        PorLocal = 0,
        [TraducaoTag(124211)]
        [Description("Linkxx")]
        PorLink = 1
    }
}
