/*
 * Digit counts whose values equal the count: D3 is 3 and its Description reads 3 dígitos.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumQuantidadeDigitos
    {
        /// <summary>
        /// No member is 0, so default(T) names none.
        /// </summary>
        [Description("2 dígitosxx")]
        [TraducaoTag(124219)]
        D2 = 2,
        [Description("3 dígitosxx")]
        [TraducaoTag(124205)]
        D3 = 3,
        [Description("4 dígitosxx")]
        [TraducaoTag(124206)]
        D4 = 4
    }
}
