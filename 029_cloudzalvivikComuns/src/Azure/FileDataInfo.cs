namespace cloud.zalvivik.comuns.Azure
{
    /// <summary>
    /// Arquivo guardado no Azure Storage (EstiloCartazIAFenleLorMIT7.FileInfo).
    /// </summary>
    public class FileDataInfo
    {

    }
}
