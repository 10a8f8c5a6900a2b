/*
 * Traffic-light states 0 to 2, cast by number from the four raw light values.
 */
namespace PRIRALIX.PCLINK7.Enums
{
    public enum EstadoSemaforoMCA
    {
        Desligado = 0,
        Vermelho = 1,
        Verde = 2,
    }
}
