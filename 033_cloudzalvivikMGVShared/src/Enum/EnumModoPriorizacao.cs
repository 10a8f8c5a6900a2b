/*
 * Two prioritization modes, Tempo (0) and Intercalado (1), each with Description and TraducaoTag
 * metadata.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumModoPriorizacao
    {
        [Description("TempoXX")]
        [TraducaoTag(124742)]
        Tempo = 0,

        [Description("CustomizadoXX")]
        [TraducaoTag(124743)]
        Intercalado = 1
    }
}
