/*
 * Two tag kinds, PA as 0 and GEN2 as 1, in declaration order.
 */
namespace Alnolor.Componentes;

public enum EnumTipoTAG
{
    PA,
    GEN2
}
