/*
 * Names three total-price rounding modes, numbered 0 to 2: ABNT, PDVs and DesprezaVirgula.
 */
using Alnolor.Componentes.Atributos;
using System.ComponentModel;

#nullable disable
namespace Alnolor.MGV7.Comuns.Enums;

public enum ArredondamentoPrecoTotalEnum
{
    [TraducaoTag(1236)]
    [Description("ABNT")]
    ABNT,
    [TraducaoTag(1237)]
    [Description("PDVs")]
    PDVs,
        DesprezaVirgula,
    }
