/*
 * Numbers nutrition-table standards from 1 to 4; only PadraoColunaIndividual lacks a TraducaoTag,
 * and no member has 0.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum EnumPadraoInfoNutricional
    {
        [TraducaoTag(5031)]
        ANVISA_RDC_359_360 = 1,

        [TraducaoTag(5032)]
        Colombia_RES_333_2011 = 2,

        [TraducaoTag(5033)]
        ANVISA_RDC_359_360_LINEAR = 3,
        PadraoColunaIndividual = 4
    }

}
