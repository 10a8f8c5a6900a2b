/*
 * Aggregates a health report: per-service entries, three operating flags and licensing
 * information.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class InfoSaudeTO
    {
        /// <summary>
        /// Starts as an empty list, so callers can add entries without creating it first.
        /// </summary>
        public List<InfoCPSTO> InfoServicos { get; set; } = new List<InfoCPSTO>();
        public bool MonitorCloudOperante{ get; set; }
        public bool MGVCloudOperante{ get; set; }
        public bool FilasMGVOperante{ get; set; }
        public InfoLMPTO InfoLMP { get; set; }

    }
}
