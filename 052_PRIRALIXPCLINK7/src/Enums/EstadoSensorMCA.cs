/*
 * Sensor states 0 to 2, cast by number from the five raw sensor values.
 */
namespace PRIRALIX.PCLINK7.Enums
{
    public enum EstadoSensorMCA
    {
        Desligado = 0,
        Livre = 1,
        Obstruido = 2,
    }
}
