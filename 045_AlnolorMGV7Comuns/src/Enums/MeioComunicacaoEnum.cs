namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Communication medium of a scale (BalancaTO.MeioComunicacao). Members are those its callers
    /// use; 3 and 4 are the media that carry an IP address (AutoManagerMessageNegocio). SOCKET and
    /// TCP are names of the TCP/IP medium, WIFI of the temporary (wireless) one.
    /// </summary>
    public enum MeioComunicacaoEnum
    {
        TCPIP = 3,
        TCP = TCPIP,
        SOCKET = TCPIP,
        TCPIPTemporaria = 4,
        WIFI = TCPIPTemporaria,
        MgvWm = 5,
        TelaCaixaMgvWm = 6
    }
}
