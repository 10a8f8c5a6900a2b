/*
 * Nine panel protocols numbered 0 to 8 in declaration order.
 */
namespace Alnolor.Componentes;

public enum ProtocoloPainelInf
{
    Spider,
    Spider02,
    DDR500,
    SpiderMultilinhas,
    SpiderARM,
    SpiderARMMF,
    DonarVMSP2,
    DonarVMSP4,
    DonarVMSP6
}
