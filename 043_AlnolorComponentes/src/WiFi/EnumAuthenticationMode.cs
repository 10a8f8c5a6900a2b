/*
 * Authentication modes OpenKey, SharedKey and Other, numbered 0 to 2.
 */
namespace Alnolor.Componentes.WiFi
{
    public enum EnumAuthenticationMode
    {
        OpenKey,
        SharedKey,
        Other,
    }
}
