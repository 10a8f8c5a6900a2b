namespace Alnolor.Componentes;

/// <summary>
/// EthernetClient is 0, so it is the default. The values run from 0 to 23.
/// </summary>
public enum MeioComunicacao
{
    EthernetClient,
    Serial,
    EthernetServer,
    FTPClient,
    MTAClient,
    ByPASS,
    ThirdParty,
    Indereta,
    Custom,
    Ethernet,
    EthernetRede,
    TCPClient,
    UDPClient,
    RS485,
    GerenciadorRede,
    GERENCIADOR_REDE,
    SOCKET,
    BIDIRECIONAL,
    REMOTO,
    SOCKET_FTP_ACLAS,
    WindowsSocket,
    WindowsSocketBalanca,
    SocketClient2,
    TCPIP
}
