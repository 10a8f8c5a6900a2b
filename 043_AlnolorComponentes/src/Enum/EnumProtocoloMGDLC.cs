/*
 * Two protocol choices, CSE as 0 and TI420 as 1, explicitly numbered.
 */
namespace Alnolor.Componentes.Enum;

public enum EnumProtocoloMGDLC
{
    CSE = 0,
    TI420 = 1
}
