/*
 * Sale types for goods, each with a translation tag and a Description.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Possíveis tipos de venda para mercadorias.
    /// </summary>
    public enum EnumTipoVenda
    {
        /// <summary>
        /// Unnumbered members count up from 0, so Peso through EAN13PorUnidade are 0 to 5.
        /// </summary>
        [TraducaoTag(309)]
        [Description("PesoXX")]
        Peso,

        [TraducaoTag(310)]
        [Description("UnidadeXX")]
        Unidade,

        [TraducaoTag(311)]
        [Description("EAN13PorPesoXX")]
        EAN13PorPeso,

        [TraducaoTag(312)]
        [Description("GlaciadoXX")]
        Glaciado,

        [TraducaoTag(313)]
        [Description("DrenadoXX")]
        Drenado,

        [TraducaoTag(314)]
        [Description("EAN13PorUnidadeXX")]
        EAN13PorUnidade,

        /// <summary>
        /// Jumps to 14, leaving 6 to 13 without members; casting one of those yields a value whose
        /// ToString() is just the number.
        /// </summary>
        [TraducaoTag(123371)]
        [Description("ModoQuebraXX")]
        ModoQuebraPeso = 14,

        [TraducaoTag(123372)]
        [Description("ModoQuebraPorUnidadeXX")]
        ModoQuebraPorUnidade = 15
    }
}
