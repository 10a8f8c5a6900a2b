/*
 * Thirteen terminal modes numbered 0 to 12 in declaration order.
 */
namespace Alnolor.Componentes;

public enum ModosTerminalPrix
{
    M1A,
    M1B,
    M2A,
    M2B,
    M3A,
    M3B,
    M3C,
    M3D,
    M4A,
    M6A,
    M6B,
    M7A,
    M8A
}
