/*
 * Energy value and seven nutrients, numbered explicitly and contiguously from 0 to 7.
 */
namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoValorEnergeticoNutrientesEnum
    {
        ValorEnergetico = 0,
        Carboidratos = 1,
        Proteinas = 2,
        GordurasTotais = 3,
        FibrasAlimentares = 4,
        GordurasSaturadas = 5,
        GordurasTrans = 6,
        Sodio = 7,
    }
}
