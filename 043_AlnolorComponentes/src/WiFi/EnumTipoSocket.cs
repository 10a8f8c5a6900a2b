/*
 * Socket kinds 0 to 3, with unused at zero and none at 999999.
 */
namespace Alnolor.Componentes.WiFi
{
    public enum EnumTipoSocket
    {
        unused = 0,
        udp = 1,
        tcpServer = 2,                
        tcpClient = 3,           
        none = 999999,
    }
}
