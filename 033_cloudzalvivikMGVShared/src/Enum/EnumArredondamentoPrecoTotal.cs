/*
 * Total-price rounding choices, ABNT or PDVs, each carrying a translation tag and description
 * text.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumArredondamentoPrecoTotal
    {
        [TraducaoTag(234)]
        [Description("ABNTXX")]
        ABNT,

        [TraducaoTag(235)]
        [Description("PDVsXX")]
        PDVs
    }
}
