/*
 * Separates Hardware (1) from Software (2); zero matches no member.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoInformativaEnum
    {
        Hardware = 1,
        Software = 2,
    }
}
