/*
 * Two protocol choices, P03 as 0 and P03C as 1, in declaration order.
 */
namespace Alnolor.Componentes;

public enum ProtocoloBalanca
{
    P03,
    P03C
}
