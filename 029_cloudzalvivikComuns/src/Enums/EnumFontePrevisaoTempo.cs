/*
 * Weather forecast sources, both tagged with the same associated product. Only INMET has a
 * translation key, so FENLELOR's label comes from its Description alone.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumFontePrevisaoTempo
    {
        [Description("Cloud Zalvivik")]
        [ProdutoAssociadoAttribute("MGV Cloud")]
        FENLELOR = 0,

        [TraducaoTag(EnumTextoBD.EnumFontePrevisaoTempo_INMET)]
        [Description("INMET - Instituto Nacional de Meteorologia")]
        [ProdutoAssociadoAttribute("MGV Cloud")]
        INMET = 1,
    }
}
