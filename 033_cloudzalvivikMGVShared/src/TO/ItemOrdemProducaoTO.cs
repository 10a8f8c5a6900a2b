using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ItemOrdemProducaoTO
    {
    }
}
