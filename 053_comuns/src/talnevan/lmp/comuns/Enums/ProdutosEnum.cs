/*
 * Nine product identifiers, one to nine; Util.Produto maps each to a fixed unsigned value.
 */
namespace talnevan.lmp.comuns.Enums
{
    public enum ProdutosEnum
    {
        Easylink = 1,
        MWSEasy = 2,
        Guardian = 3,
        PCLink = 4,
        MWSPro = 5,
        MIT = 6,
        Especial_Geral = 7,
        WSGuardian = 8,
        MIE = 9        
    }
}
