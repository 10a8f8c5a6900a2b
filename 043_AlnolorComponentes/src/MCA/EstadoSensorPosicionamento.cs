/*
 * Positioning sensor state: off (0), clear (1) or obstructed (2).
 */
namespace Alnolor.Componentes.MCA
{
    public enum EstadoSensorPosicionamento
    {
        Desligado = 0,
        Livre = 1,
        Obstruido = 2
    }
}
