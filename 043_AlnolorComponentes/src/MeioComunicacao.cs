namespace Alnolor.Componentes;

/// <summary>
/// EthernetClient is 0, so it is the default. The values run from 0 to 21; SOCKET and GERENCIADOR_REDE are aliases.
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
    BIDIRECIONAL,
    REMOTO,
    SOCKET_FTP_ACLAS,
    WindowsSocket,
    WindowsSocketBalanca,
    SocketClient2,
    TCPIP,
    // Names the MGV7 scale factory uses: a direct socket is the Ethernet link, the network manager
    // link is EthernetRede.
    SOCKET = Ethernet,
    GERENCIADOR_REDE = EthernetRede
}
