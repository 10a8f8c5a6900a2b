/*
 * Base for QR payloads: holds a shared Checksum and makes each subclass supply its own GetJsonData
 * text.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public abstract class ScanAndGoQRDataTO
    {
        #region Propriedades

        public string Checksum { get; set; }

        #endregion

        #region Serialized

        public abstract string GetJsonData();

        #endregion
    }
}
