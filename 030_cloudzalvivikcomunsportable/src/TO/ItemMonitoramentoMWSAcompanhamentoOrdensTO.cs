/*
 * Adds nothing to ItemMonitoramentoMWSOrdensTO and inherits all six of its order settings and
 * their JSON keys.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoMWSAcompanhamentoOrdensTO : ItemMonitoramentoMWSOrdensTO
    {
        public ItemMonitoramentoMWSAcompanhamentoOrdensTO()
        {
        }
    }
}
