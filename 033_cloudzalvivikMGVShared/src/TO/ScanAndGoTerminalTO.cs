/*
 * QR payload carrying a deviceID; GetJsonData serializes the whole object with Newtonsoft, so the
 * inherited Checksum is written alongside it.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    #region

    using Newtonsoft.Json;

    #endregion

    public class ScanAndGoTerminalTO : ScanAndGoQRDataTO
    {
        #region Propriedades

        public string deviceID { get; set; }

        #endregion

        #region Serialized

        public override string GetJsonData()
        {
            return JsonConvert.SerializeObject(this);
        }

        #endregion
    }
}
