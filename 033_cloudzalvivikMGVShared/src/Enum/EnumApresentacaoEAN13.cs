/*
 * Two EAN-13 presentation choices, total price or weight/quantity, each carrying a translation tag
 * and description text.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumApresentacaoEAN13
    {
        [TraducaoTag(211)]
        [Description("Preço TotalXX")]
        PrecoTotal,

        [TraducaoTag(212)]
        [Description("Peso/QuantidadeXX")]
        PesoQuantidade,

    }
}
