/*
 * Four terminal states numbered 0 to 3; Pronto is the default.
 */
namespace Alnolor.Componentes;

public enum EstadosTerminal
{
    Pronto,
    OffLine,
    Programacao,
    EmAviso
}
