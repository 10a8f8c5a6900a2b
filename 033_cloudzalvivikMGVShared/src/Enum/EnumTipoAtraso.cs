/*
 * Delay to the next or the last position, numbered from 1, so 0 matches no member.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoAtraso
    {

        [Description("Atrasar para a próxima posiçãoxx")]
        [TraducaoTag(124215)]
        Proxima = 1,

        [Description("Atrasar para a última posiçãoxx")]
        [TraducaoTag(124218)]
        Ultima = 2
    }
}
