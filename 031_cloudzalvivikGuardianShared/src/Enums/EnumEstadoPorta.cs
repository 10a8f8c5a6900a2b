/*
 * Port link states; zero, and so the default, is Deconectado.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumEstadoPorta
    {
        Deconectado = 0,
        Conectando = 1,
        Conectado = 2,
        LinkOff = 3
    }
}
