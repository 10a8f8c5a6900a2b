/*
 * Two scale problems: ErroNoProtocolo is 0 and the default, Timeout is 1.
 */
namespace Alnolor.Componentes;

public enum ProblemaNaBalanca
{
    ErroNoProtocolo,
    Timeout
}
