/*
 * Record type codes whose explicit values equal each name's numeric suffix, so declaration order
 * does not matter.
 */
namespace Alnolor.MGV7.Negocio.Controller.Zalvenex
{
    public enum EnumTipoRegistroPCOL
    {
        RegistroProduto03 = 3,
        RegistroProduto05 = 5,
        RegistroInstrucoes06 = 6,
        RegistroInfNutril07 = 7,
        RegistroInfProduto08 = 8,
        ExclusaoProduto02 = 2
    }
}
