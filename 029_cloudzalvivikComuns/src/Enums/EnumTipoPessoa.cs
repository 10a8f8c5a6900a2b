/*
 * Person kind: Selecione (0), individual (1) or legal entity (2). Selecione, being 0, is also
 * default(EnumTipoPessoa).
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoPessoa
    {
        [TraducaoTag(84210)]
        [Description("Selecione")]
        Selecione = 0,

        [TraducaoTag(333)]
        [Description("Física")]
        Fisica = 1,

        [TraducaoTag(334)]
        [Description("Jurídica")]
        Juridica = 2
    }
}
