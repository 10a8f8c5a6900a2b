/*
 * Enumerates four zone choices numbered 0 to 3, each with a display description and a translation
 * tag; the explicit numbers keep stored values fixed even if members are reordered.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumZonaUnica
    {
        [Description("Zona 1xx")]
        [TraducaoTag(124321)]
        Zona1 = 0,

        [Description("Zona 2xx")]
        [TraducaoTag(124323)]
        Zona2 = 1,

        [Description("Zona 3xx")]
        [TraducaoTag(124324)]
        Zona3 = 2,

        [Description("Senhaxx")]
        [TraducaoTag(124325)]
        Senha = 3,
    }
}
