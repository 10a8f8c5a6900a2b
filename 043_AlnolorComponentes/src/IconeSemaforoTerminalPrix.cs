/*
 * Two icon states: Desligado is 0 and the default, Ligado is 1.
 */
namespace Alnolor.Componentes;

public enum IconeSemaforoTerminalPrix
{
    Desligado,
    Ligado
}
