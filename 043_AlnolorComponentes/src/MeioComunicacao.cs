namespace Alnolor.Componentes;

/// <summary>
/// EthernetClient is 0, so it is the default. The values run from 0 to 8.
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
    Custom
}
