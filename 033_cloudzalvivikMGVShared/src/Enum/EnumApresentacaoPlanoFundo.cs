/*
 * Background presentation choices, centred or enlarged, each with a translation tag and
 * description; the DefaultValue attribute on the type marks Centralizado.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [DefaultValue(Centralizado)]
    public enum EnumApresentacaoPlanoFundo
    {
        [TraducaoTag(1153)]
        [Description("CentralizadoXX")]
        Centralizado,

        [TraducaoTag(1154)]
        [Description("AmpliadoXX")]
        Ampliado,
    }
}
