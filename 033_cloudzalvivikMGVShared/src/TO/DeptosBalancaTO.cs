using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class DeptosBalancaTO : AbstractTO
    {
        public int CodigoDepto { get; set; }
    }
}
