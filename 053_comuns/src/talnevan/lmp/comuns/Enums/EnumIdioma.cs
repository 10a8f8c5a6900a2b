/*
 * Three languages numbered from one; the default zero value names none of them.
 */
namespace talnevan.lmp.comuns.Enums
{
    public enum EnumIdioma
    {
        PT_BR = 1,
        EN = 2,
        ES = 3
    }
}
