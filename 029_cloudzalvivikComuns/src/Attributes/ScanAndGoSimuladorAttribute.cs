using System;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Marks the Scan&amp;Go states the simulator offers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ScanAndGoSimuladorAttribute : Attribute
    {
    }
}
