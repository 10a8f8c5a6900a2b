/*
 * Gives the two operating states of a MITPlayerW, with Inoperante at 0 as the default. Both
 * members share the same associated-product attribute.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;

public enum EnumEstadoMITPlayerW
{
    [TraducaoTag(2002849)]
    [Description("Inoperante")]
    [ProdutoAssociado("MGV Cloud")]
    Inoperante = 0,

    [TraducaoTag(2002848)]
    [Description("Operante")]
    [ProdutoAssociado("MGV Cloud")]
    Operante = 1,
}
