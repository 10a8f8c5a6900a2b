/*
 * Lists communication media with explicit values 3 to 5, so default(EnumMeioComunicacao), zero,
 * matches no member.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumMeioComunicacao
    {
        [Description("Ethernet")]
        [TraducaoTag(84482)]
        Ethernet = 3,

        [Description("WLAN")]
        [TraducaoTag(84483)]
        WLAN = 4,

        [Description("API")]
        [TraducaoTag(125163)]
        API = 5
    }
}
