/*
 * Adds no members: it serializes exactly the keys inherited from
 * ItemMonitoramentoRetornoAnaliseGuardianTO.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoRequisicoesWSRestTO : ItemMonitoramentoRetornoAnaliseGuardianTO
    {
        public ItemMonitoramentoRequisicoesWSRestTO() { }

    }
}
