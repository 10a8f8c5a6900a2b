using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Department an item is associated with.
    /// </summary>
    public class DeptosItemTO : AbstractTO
    {
        public int CodigoDepto { get; set; }
        public int CodigoItem { get; set; }
    }
}
