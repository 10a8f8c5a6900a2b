/*
 * Two kinds, Peso 0 and Quantidade 1, each with a Description and a TraducaoTag.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoAtendimento
    {
        [Description("Peso"), TraducaoTag(690)]
        Peso = 0,

        [Description("Quantidade"), TraducaoTag(691)]
        Quantidade = 1
    }
}
