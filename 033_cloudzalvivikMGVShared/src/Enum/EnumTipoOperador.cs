/*
 * Distinguishes a regular operator, at 0, from a contingency password, at 1.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoOperador
    {
        Operador = 0,
        SenhaContingencia = 1
    }
}
