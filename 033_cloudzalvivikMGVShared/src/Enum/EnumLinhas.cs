/*
 * Lists the lines-per-page choices. Each has the count as its description text, a translation tag
 * and the same associated-product attribute. Adding 12 to a value gives the line count: Quinze is
 * 3, and 3 + 12 = 15, which matches its description.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;

/// <summary>
/// Configuração de linhas por página
/// </summary>
public enum EnumLinhas
{
    [Description("12")]
    [ProdutoAssociado("MGV Cloud")]
    [TraducaoTag(124432)]
    Doze = 0,

    [Description("13")]
    [ProdutoAssociado("MGV Cloud")]
    [TraducaoTag(124433)]
    Treze = 1,

    [Description("14")]
    [ProdutoAssociado("MGV Cloud")]
    [TraducaoTag(124434)]
    Quatorze = 2,

    [Description("15")]
    [ProdutoAssociado("MGV Cloud")]
    [TraducaoTag(124435)]
    Quinze = 3,

    [Description("16")]
    [ProdutoAssociado("MGV Cloud")]
    [TraducaoTag(124436)]
    Dezesseis = 4,

    [Description("17")]
    [ProdutoAssociado("MGV Cloud")]
    [TraducaoTag(124437)]
    Dezessete = 5
}
