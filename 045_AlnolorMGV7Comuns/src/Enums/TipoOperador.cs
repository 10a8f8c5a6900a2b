/*
 * Operator kinds numbered 0 to 4 in declaration order, so Comum is 2 and Contingencia is 4.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoOperador
    {
        Operador = 0,
        SenhaContingencia = 1,
        Comum,
        Master,
        Contingencia,
    }
}
