/*
 * Thermal printer statuses with consecutive explicit values 0 to 18. ImpressorPronto is 0, so an
 * unset field of this type reads as ready.
 */
namespace Alnolor.Componentes.Enum;

public enum EnumStatusPossiveisImpressoraTermica
{
    ImpressorPronto = 0,
    ErroImpressoraSemFuncionalidade = 1,
    SemPapel = 2,
    PapelAcabando = 3,
    FimDoPapelVirtual = 4,
    TampaSuperiorAberta = 5,
    ImpressoraOffline = 6,
    Imprimindo = 7,
    CabecaTermicaSuperaquecida = 8,
    ProblemaNo232 = 9,
    ErroDeFonteDeAlimentacao = 10,
    ErroNoACK = 11,
    PapelEmperrado = 12,
    ErroNaGuilhotina = 13,
    ErroRAM = 14,
    ErroEEPROM = 15,
    ErroFlash = 16,
    ErroComunicacao = 17,
    TicketPresenteSaida = 18
}
