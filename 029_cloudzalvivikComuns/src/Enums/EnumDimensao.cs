/*
 * Two measuring devices numbered from 1. In each Description, a space replaces the underscore of
 * the member name.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumDimensao
    {
        [TraducaoTag(EnumTextoBD.EnumDimensao_TRENA_ALNOLOR)]
        [Description("TRENA ALNOLOR")]
        TRENA_ALNOLOR = 1,

        [TraducaoTag(EnumTextoBD.EnumDimensao_LUFKIN_30M)]
        [Description("LUFKIN 30M")]
        LUFKIN_30M = 2
    }
}
