/*
 * Input and output states 0 to 2, cast by number from raw values.
 */
namespace PRIRALIX.PCLINK7.Enums
{
    public enum EstadoIOMCA
    {
        Desligado = 0,
        Desacionado = 1,
        Acionado = 2,
    }
}
