/*
 * Numbering starts at 0, so values differ from EnumIdioma, where Espanhol is 3 rather than 1.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EnumIdiomaBalanca
    {
        Portugues = 0,
        Espanhol = 1, 
    }
}
