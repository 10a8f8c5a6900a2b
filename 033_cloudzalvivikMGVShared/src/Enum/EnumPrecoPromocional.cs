/*
 * Six promotional price modes, each Description stating which price goes into the barcode or how
 * many prices the label shows.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumPrecoPromocional
    {
        /// <summary>
        /// For 0 to 2 the Description decides the barcode price: normal for one or two prices (0),
        /// promotional with one price (1), promotional with two prices (2).
        /// </summary>
        [Description("Normal no código de barras em etiquetas com 1 ou 2 preços")]
        [TraducaoTag(230)]
        precoNormal = 0,

        [Description("Promocional no código de barras em etiquetas com 1 preço")]
        [TraducaoTag(231)]
        precoPromocional = 1,

        [Description("Promocional no código de barras em etiquetas com 2 preços")]
        [TraducaoTag(232)]
        precoPromocionalNoCodigoBarras = 2,

        /// <summary>
        /// Values 3 to 5 are the three-price modes.
        /// </summary>
        [Description("3 Preços – preço único na etiqueta")]
        [TraducaoTag(84709)]
        TresPrecosUmNaEtiqueta = 3,

        [Description("3 Preços – 3 preços na etiqueta")]
        [TraducaoTag(84710)]
        TresPrecosTodosNaEtiqueta = 4,

        [Description("3 Preços - preço aplicado por faixa")]
        [TraducaoTag(125323)]
        TresPrecosPrecoAplicadoPorFaixa = 5
    }
}
