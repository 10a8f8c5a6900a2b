/*
 * Two display states; zero, the enum default, is Desligado.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumEstadoDisplay
    {
        Desligado = 0,
        Ligado = 1
    }
}
