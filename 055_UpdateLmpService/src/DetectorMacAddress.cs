/*
 * Returns the physical address of the first interface that is up and has a non-empty address, as
 * uppercase hex without separators, or null when none qualifies.
 */
using System.Linq;
using System.Net.NetworkInformation;

namespace UpdateLmpService
{
    public static class DetectorMacAddress
    {
        public static string GetMacAddress()
        {
            var macAddr =
                (
                    from nic in NetworkInterface.GetAllNetworkInterfaces()
                    where nic.OperationalStatus == OperationalStatus.Up && !string.IsNullOrEmpty(nic.GetPhysicalAddress().ToString())
                    select nic.GetPhysicalAddress().ToString()
                ).FirstOrDefault();

            return macAddr;
        }
    }
}
