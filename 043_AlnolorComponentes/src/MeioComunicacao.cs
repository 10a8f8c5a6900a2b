namespace Alnolor.Componentes;

/// <summary>
/// EthernetClient is 0, so it is the default. The values run from 0 to 19; SOCKET, GERENCIADOR_REDE, BIDIRECIONAL and REMOTO are aliases.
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
    SOCKET_FTP_ACLAS,
    WindowsSocket,
    WindowsSocketBalanca,
    SocketClient2,
    TCPIP,
    // Names the MGV7 scale factory uses: a direct socket is the Ethernet link, the network manager
    // link is EthernetRede.
    SOCKET = Ethernet,
    GERENCIADOR_REDE = EthernetRede,
    // The file-transfer scales: the factory sets BIDIRECIONAL (FTP) and REMOTO (MTA), the driver
    // asks their state by file and closes their link as TCPClient/UDPClient.
    BIDIRECIONAL = TCPClient,
    REMOTO = UDPClient
}
