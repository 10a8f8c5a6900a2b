/*
 * Numbers EAN-13 presentation choices 0 to 5 in declaration order; PrecoTotal, value 0, is both
 * the DefaultValue and default(T).
 */
using Alnolor.Componentes.Atributos;
using System.ComponentModel;

#nullable disable
namespace Alnolor.MGV7.Comuns.Enums;

[DefaultValue(ApresentacaoEAN13Enum.PrecoTotal)]
public enum ApresentacaoEAN13Enum
{
    [TraducaoTag(1151)]
    [Description("Preço TotalXX")]
    PrecoTotal,
    [TraducaoTag(1152)]
    [Description("Peso/QuantidadeXX")]
    PesoQuantidade,
        PesoOuQuantidade,
        PluValor,
        PrecoCaixa,
        PrecoPeso,
    }
