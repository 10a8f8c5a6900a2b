/*
 * Three levels for EnumStatusModuloPesagem: Normal 0, Atencao 1 and Critico 2, each with a
 * TraducaoTag and a Description.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusModuloPesagem
    {
        [TraducaoTag(84552), Description("Normal")]
        Normal = 0,

        [TraducaoTag(84553), Description("Atenção")]
        Atencao = 1,

        [TraducaoTag(84554), Description("Crítico")]
        Critico = 2
    }
}
