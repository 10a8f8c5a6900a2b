/*
 * Three output sides, each with a TraducaoTag key and a Description. Padrao is zero and so the
 * default.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    public enum EnumLadoSaida
    {
        [TraducaoTag(304)]
        [Description("Padrão")]
        Padrao = 0,

        /// <summary>
        /// LadoB is 1 with key 306, and LadoA is 2 with key 305, so keys run opposite to values.
        /// </summary>
        [TraducaoTag(306)]
        [Description("Lado B")]
        LadoB = 1,

        [TraducaoTag(305)]
        [Description("Lado A")]
        LadoA = 2

    }

}
