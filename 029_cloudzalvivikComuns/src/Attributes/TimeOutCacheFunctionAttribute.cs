using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Tempo do cache da function que atende o item.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class TimeOutCacheFunctionAttribute : Attribute
    {
        public TimeOutCacheFunctionAttribute(int timeOut)
        {
            TimeOut = timeOut;
        }

        public int TimeOut { get; }
    }
}
