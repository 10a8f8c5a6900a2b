/*
 * Reported traffic light state: off 0, with red 1 and green 2 matching AcaoSemaforo.
 */
namespace Alnolor.Componentes.MCA
{
    public enum EstadoSemaforo
    {
        Desligado = 0,
        Vermelho = 1,
        Verde = 2
    }
}
