/*
 * Holds the same period settings as the period item, periodoSelecionado and an optional
 * quantidadeDias, for a production-by-indicator monitoring item. Unlike the DoIndicador variant,
 * it adds no indicator number of its own.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoIndustriaProducaoPorIndicadorTO : ItemMonitoramentoMAPBaseTO
    {
        private string _periodoSelecionado;
        private int? _quantidadeDias;

        public ItemMonitoramentoIndustriaProducaoPorIndicadorTO()
        {
        }

        [JsonProperty(PropertyName = "periodoSelecionado")]
        public string PeriodoSelecionado { get => _periodoSelecionado; set => _periodoSelecionado = value; }
        [JsonProperty(PropertyName = "quantidadeDias")]
        public int? QuantidadeDias { get => _quantidadeDias; set => _quantidadeDias = value; }
    }
}
