/*
 * Languages 1 to 3 are explicit, and PTBR takes 4 as a value separate from Portugues.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EnumIdioma
    {
        Portugues = 1,
        Ingles    = 2,
        Espanhol  = 3,
        PTBR
    }
}
