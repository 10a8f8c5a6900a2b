/*
 * PMP check results numbered 0 to 6; OK is 0 and the default.
 */
namespace Alnolor.Componentes;

public enum ErrosPMPEasylink
{
    OK,
    PMPAbaixo1DecimoIncremento,
    LimitiMaximo,
    CapacidadeBalanca,
    PesoNegativo,
    SobreCarga,
    PesoMinimoMenorMinimoDaCapacidade
}
