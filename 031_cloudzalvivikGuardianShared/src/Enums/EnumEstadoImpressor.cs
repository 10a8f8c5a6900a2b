/*
 * Printer states; zero, the default, is Desligado, and 2 is Falha.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumEstadoImpressor
    {
        Desligado = 0,
        Ligado = 1,
        Falha = 2
    }
}
