/*
 * Printer state: off (0), on (1) or failure (2).
 */
namespace Alnolor.Componentes.MCA
{
    public enum EstadoImpressor
    {
        Desligado = 0,
        Ligado = 1,
        Falha = 2
    }
}
