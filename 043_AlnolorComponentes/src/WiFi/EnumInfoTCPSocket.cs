/*
 * Socket events. none is 999999, so the default zero value means timeout.
 */
namespace Alnolor.Componentes.WiFi
{
    public enum EnumInfoTCPSocket
    {
        timeout,
        disconnection,
        connectionEstablished,
        none = 999999,
    }
}
