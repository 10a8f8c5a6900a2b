/*
 * Lists barcode types for display and selection. Tradicional is 0, and Tipo1 through Tipo9 take
 * the values 1 to 9 by counting on.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoCodigoBarras
    {
        [TraducaoTag(203)]
        [Description("Código de Barras TradicionalXX")]
        Tradicional = 0,
        [TraducaoTag(204)]
        [Description("Código de Barras do Tipo 1XX")]
        Tipo1,
        [TraducaoTag(205)]
        [Description("Código de Barras do Tipo 2XX")]
        Tipo2,
        [TraducaoTag(206)]
        [Description("Código de Barras do Tipo 3XX")]
        Tipo3,
        [TraducaoTag(207)]
        [Description("Código de Barras do Tipo 4XX")]
        Tipo4,
        [TraducaoTag(208)]
        [Description("Código de Barras do Tipo 5XX")]
        Tipo5,
        [TraducaoTag(209)]
        [Description("Código de Barras do Tipo 6XX")]
        Tipo6,
        /// <summary>
        /// Tags run 203 to 209 for Tradicional through Tipo6. Tipo7, Tipo8 and Tipo9 then use
        /// 84190, 84761 and 124471.
        /// </summary>
        [TraducaoTag(84190)]
        [Description("Código de Barras do Tipo 7XX")]
        Tipo7,
        [TraducaoTag(84761)]
        [Description("Código de Barras do Tipo 8XX")]
        Tipo8,
        [TraducaoTag(124471)]
        [Description("Código de Barras do Tipo 9XX")]
        Tipo9,
        // EAN-13 settings the text-file layouts check (numbers chosen after Tipo9).
        CodigoEspecialPesado = 10,
        /// <summary>
        /// codigoEAN13PesoVariavel (11) and CodigoEspecialPesado (10) have neither a tag nor a
        /// description.
        /// </summary>
        codigoEAN13PesoVariavel = 11,
    }
}
