/*
 * Implicit values 0 to 2; Desconhecido is first, so default(T) is Desconhecido.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumSistemaOperacional
    {
        Desconhecido,
        Android,
        Windows
    }
}
