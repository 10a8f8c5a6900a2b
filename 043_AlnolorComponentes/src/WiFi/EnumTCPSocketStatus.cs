/*
 * Socket status codes 0 to 3, with none set apart at 999999.
 */
namespace Alnolor.Componentes.WiFi
{
    public enum EnumTCPSocketStatus
    {
        unused = 0,
        waitForConnection = 1,
        connectionEstablished = 2,
        error = 3,
        none = 999999,
    }
}
