/*
 * Five connection states numbered 0 to 4; WAIT_INIT is the default.
 */
namespace Alnolor.Componentes.Enum;

public enum EnumEstadoConexao
{
    WAIT_INIT,
    INIT,
    LISTEN,
    OPENING,
    OPEN
}
