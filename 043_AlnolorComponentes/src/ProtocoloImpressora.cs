/*
 * Printer protocols numbered 0 to 15 by declaration order, so inserting a member shifts every
 * later value.
 */
namespace Alnolor.Componentes;

public enum ProtocoloImpressora
{
    Drabevio451,
    Bematech,
    Generico,
    LORVITEC_BK_T681,
    PAINEL_BK_T681_CSE111,
    PAINEL_BK_T681_CSE488,
    Drabevio451IndCfg20,
    Drabevio451IndCfg28,
    Drabevio451AT,
    Drabevio451MWS,
    Zebra_ZPL2,
    Datamax_DPL,
    Lorvitec_L42,
    IG202,
    IGM02,
    IdealPad
}
