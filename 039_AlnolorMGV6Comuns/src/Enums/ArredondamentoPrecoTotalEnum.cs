/*
 * Lists total-price rounding options, implicitly ABNT 0, PDVs 1 and Matematico 2; only the first
 * two carry TraducaoTag and Description.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum ArredondamentoPrecoTotalEnum
    {
        [TraducaoTag(1236)]
        [Description("ABNT")]
        ABNT,
        [TraducaoTag(1237)]
        [Description("PDVs")]
        PDVs,
        Matematico,
    }
}
