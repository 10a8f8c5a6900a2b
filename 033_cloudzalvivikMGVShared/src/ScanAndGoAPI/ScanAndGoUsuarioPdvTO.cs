namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    /// <summary>
    /// Base of the Scan&amp;Go requests made by a user at a checkout.
    /// </summary>
    public class ScanAndGoUsuarioPdvTO : ParametrosIntegracaoAPI
    {
    }
}
