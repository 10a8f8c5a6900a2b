namespace cloud.zalvivik.comuns.Model.WMS
{
    /// <summary>
    /// Base dos view models do WMS.
    /// </summary>
    public abstract class WMSViewModel
    {

    }
}
