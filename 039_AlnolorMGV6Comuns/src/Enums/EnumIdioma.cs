/*
 * Holds two language lists: EnumIdioma is numbered from 1, and EnumIdiomaBalanca implicitly from
 * 0.
 */
namespace Alnolor.MGV6.Comuns.Enums
{
    public enum EnumIdioma
    {
        Portugues = 1,
        Ingles = 2,
        Espanhol = 3,
    }

    public enum EnumIdiomaBalanca
    {
        Portugues,
        Espanhol,
    }
}
