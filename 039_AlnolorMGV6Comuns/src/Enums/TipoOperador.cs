/*
 * Tells Operador (0) from SenhaContingencia (1), numbered by order.
 */
namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoOperador
    {
        Operador,
        SenhaContingencia
    }
}
