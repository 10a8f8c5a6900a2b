/*
 * Nutrient codes: the first thirteen are fixed at 0 to 12, and later members count on from 13 up
 * to VALOR_ENERGETICO_KCAL_KJ at 34.
 */
namespace Alnolor.MGV7.Comuns.Enums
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
        AcucaresTotais = 8,
        AcucaresAdicionados = 9, 
        Lactose = 10,
        Galactose = 11,
        CamposAdicionais = 12,
        /// <summary>
        /// Similar names are distinct values. Carboidrato is 13 and CARBOIDRATO is 25, while
        /// Carboidratos is 1. SODIO is 31 while Sodio is 7. Matching must therefore use the exact
        /// name or number.
        /// </summary>
        Carboidrato,
        GorduraTotal,
        GorduraSaturada,
        GorduraTrans,
        FibraAlimentar,
        Proteina,
        Gordura_Total,
        Gordura_Saturada,
        Gordura_Trans,
        Fibra,
        AcucareAdicionados,
        AcucareTotais,
        CARBOIDRATO,
        PROTEINA,
        GORDURAS_TOTAIS,
        FIBRA_ALIMENTAR,
        GORDURA_SATURADA,
        GORDURA_TRANS,
        SODIO,
        AcucarTotal,
        AcucarAdicionado,
        VALOR_ENERGETICO_KCAL_KJ,
    }
}
