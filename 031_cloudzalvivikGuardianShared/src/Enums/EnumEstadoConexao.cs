/*
 * Connection states 0 to 4; EnumEstadoConexaoLeitor reuses OPEN's value 4.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumEstadoConexao
    {
        WAIT_INIT = 0,
        INIT = 1,
        LISTEN = 2,
        OPENING = 3,
        OPEN = 4
    }
}
