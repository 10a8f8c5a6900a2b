/*
 * Common base for the MWS monitoring items; it adds no members to ItemMonitoramentoBaseTO.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoMWSTO : ItemMonitoramentoBaseTO
    {
        public ItemMonitoramentoMWSTO()
        {
            
        }

        
    }
}
