/*
 * Mass units with Descriptions kg and lb.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumUnidadeMassa
    {
        [TraducaoTag(3901)]
        [Description("kg")]
        Quilograma = 1,
        /// <summary>
        /// Libra has no TraducaoTag, so a lookup of that attribute finds none for it.
        /// </summary>
        [Description("lb")]
        Libra = 2
    }
}
