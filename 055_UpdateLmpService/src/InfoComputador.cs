/*
 * Request body posted to the blacklist API; property names become JSON keys.
 */
namespace UpdateLmpService
{
    public class InfoComputador
    {
        public string macAddress { get; set; }
        public string log { get; set; }
    }
}
