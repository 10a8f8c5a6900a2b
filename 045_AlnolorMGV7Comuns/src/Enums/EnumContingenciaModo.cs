/*
 * Operante is 1 and Inoperante 0, and MGVCloud takes 2 implicitly.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EnumContingenciaModo
    {
        Inoperante = 0,
        Operante = 1,
        MGVCloud,
    }
}
