/*
 * Weather-forecast sources, each with a descriptive Description and the same ProdutoAssociado.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumFontePrevisaoTempo
    {
        /// <summary>
        /// Both members share the same TraducaoTag value, so only the Description or the member
        /// itself tells them apart.
        /// </summary>
        [TraducaoTag(999999)]
        [Description("CPTEC/INPE: Centro de Previsão de Tempo e Estudos Climáticos")]
        [ProdutoAssociado("MGV Cloud")]
        CPTEC = 0,

        [TraducaoTag(999999)]
        [Description("INMET - Instituto Nacional de Meteorologia")]
        [ProdutoAssociado("MGV Cloud")]
        INMET = 1
    }
}
