/*
 * Lists barcode and address-printing options for a label field, numbered 0 to 7. Each member has a
 * display text and a translation tag. Only EAN_13, EAN_8 and CODE_128 also carry a label field
 * width.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.MGV.Shared.Enum 
{        
    public enum EnumTipoCodBarraCampoEtiq {

        [Description("Código de barras EAN-13XX")]
        [TraducaoTag(84485)]
        [LarguraCampoEtiquetaAttribute(223)]
        EAN_13 = 0,
        /// <summary>
        /// UPC_A takes 1 by counting on from EAN_13 = 0. EAN_8 then takes 2, CODE_128 3, and so on
        /// up to Reservado_3 at 7.
        /// </summary>
        [Description("Código de barras UPC-AXX")]
        [TraducaoTag(84486)]
        UPC_A,
        [Description("GS1 Databar ExpandedXX")]
        [TraducaoTag(225)]
        [LarguraCampoEtiquetaAttribute(448)]
        EAN_8,
        [Description("Código de barras CODE-128XX")]
        [TraducaoTag(84487)]
        [LarguraCampoEtiquetaAttribute(448)]
        CODE_128,
        [Description("Sempre imprime o end. da bal.XX")]
        [TraducaoTag(84488)]
        SempreImpEnderecoBal,
        [Description("Imprime o end. da bal. quando não estiver em redeXX")]
        [TraducaoTag(84489)]
        ImpEnderecoBalQdoNaoEmRede,
        /// <summary>
        /// Reservado_2 and Reservado_3 have the same description and tag 84490, so a lookup by text
        /// or tag gives the same result for both.
        /// </summary>
        [Description("ReservadoXX")]
        [TraducaoTag(84490)]
        Reservado_2,
        [Description("ReservadoXX")]
        [TraducaoTag(84490)]
        Reservado_3

    }
}
