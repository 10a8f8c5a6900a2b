/*
 * Thirteen scale kinds numbered 0 to 12 in declaration order, starting with P03.
 */
namespace Alnolor.Componentes;

public enum TiposBalancas
{
    P03,
    Mastrom,
    Easylink9091AC,
    EasylinkTI400,
    EasylinkTI500,
    BSI,
    RCCP,
    EnsakDuplo,
    OhausAV,
    Ohaus,
    MTSICS,
    MTSICS_ESPECIAL,
    T9700Granel
}
