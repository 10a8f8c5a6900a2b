/*
 * Numbers twelve nutrient kinds from 0 to 11 without gaps, so each value is its own integer code.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoNutriente
    {
        ValorEnergetico = 0,
        Carboidratos = 1,
        Proteinas = 2,
        GordurasTotais = 3,
        FibrasAlimentares = 4,
        GordurasSaturadas = 5,
        GordurasTrans = 6,
        Sodio = 7,
        AcucaresTotais = 8,
        AcucaresAdicionados = 9,
        Lactose = 10,
        Galactose = 11
    }
}
