/*
 * Nutrients for a nutrition panel. Each has a translation tag, and most also carry an
 * INValorDiario attribute holding a daily reference value.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoNutriente
    {
        /// <summary>
        /// ValorEnergetico and Sodio share the same reference value, 2000.
        /// </summary>
        [TraducaoTag(84679)]
        [INValorDiario(valorDiario: 2000)]
        ValorEnergetico = 0,
        [TraducaoTag(368)]
        [INValorDiario(valorDiario: 300)]
        Carboidratos = 1,
        [TraducaoTag(369)]
        [INValorDiario(valorDiario: 50)]
        Proteinas = 2,
        [TraducaoTag(370)]
        [INValorDiario(valorDiario: 65)]
        GordurasTotais = 3,
        [TraducaoTag(125188)]
        [INValorDiario(valorDiario: 25)]
        FibrasAlimentares = 4,
        [TraducaoTag(371)]
        [INValorDiario(valorDiario: 20)]
        GordurasSaturadas = 5,
        [TraducaoTag(372)]
        [INValorDiario(valorDiario: 2)]
        GordurasTrans = 6,
        [TraducaoTag(374)]
        [INValorDiario(valorDiario: 2000)]
        Sodio = 7,
        /// <summary>
        /// AcucaresTotais, Lactose and Galactose have no INValorDiario, so code that reads that
        /// attribute must handle its absence for these three.
        /// </summary>
        [TraducaoTag(84692)]
        AcucaresTotais = 8,
        [TraducaoTag(84691)]
        [INValorDiario(valorDiario: 50)]
        AcucaresAdicionados = 9,
        [TraducaoTag(84787)]
        Lactose = 10,
        [TraducaoTag(84788)]
        Galactose = 11
    }
}
