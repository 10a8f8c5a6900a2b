/*
 * Extends the analysis item settings with a single extra JSON key, tamanho; every other key comes
 * from the base classes.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoParametrosManutencaoAgendamentoTO : ItemMonitoramentoRetornoAnaliseGuardianTO
    {
        private int tamanho;

        public ItemMonitoramentoParametrosManutencaoAgendamentoTO() { }

        [JsonProperty(PropertyName = "tamanho")]
        public int Tamanho { get { return tamanho; } set { tamanho = value; } }

    }
}
