/*
 * Two lamp colours: Vermelho is 0 and the default, Verde is 1.
 */
namespace Alnolor.Componentes;

public enum EstadoLampadaLeitorMackTraceLight
{
    Vermelho,
    Verde
}
