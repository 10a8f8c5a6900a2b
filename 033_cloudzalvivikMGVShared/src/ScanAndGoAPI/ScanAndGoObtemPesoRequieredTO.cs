/*
 * Groups a DeviceId string with a Chave string into one request object.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoObtemPesoRequieredTO
    {
        public string DeviceId { get; set; }

        public string Chave { get; set; }
    }
}
