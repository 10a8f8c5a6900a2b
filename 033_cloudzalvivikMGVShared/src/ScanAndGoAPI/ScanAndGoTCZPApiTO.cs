namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    /// <summary>
    /// Base of the Scan&amp;Go API requests.
    /// </summary>
    public class ScanAndGoTCZPApiTO
    {
    }
}
