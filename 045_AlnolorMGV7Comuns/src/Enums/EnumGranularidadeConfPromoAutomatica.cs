/*
 * Minuto, Hora and Dias are explicitly 1 to 3, and Dia takes 4; 0 names no member.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EnumGranularidadeConfPromoAutomatica
    {
        Minuto = 1,
        Hora = 2,
        Dias = 3,
        Dia,
    }
}
