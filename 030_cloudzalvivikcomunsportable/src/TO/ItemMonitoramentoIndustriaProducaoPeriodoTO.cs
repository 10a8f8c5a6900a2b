/*
 * Holds the period filter of a production monitoring item: the selected period as text and an
 * optional day count, which stays null when the JSON omits it.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoIndustriaProducaoPeriodoTO : ItemMonitoramentoMAPBaseTO
    {
        private string _periodoSelecionado;
        private int? _quantidadeDias;

        public ItemMonitoramentoIndustriaProducaoPeriodoTO()
        {
        }

        [JsonProperty(PropertyName = "periodoSelecionado")]
        public string PeriodoSelecionado { get => _periodoSelecionado; set => _periodoSelecionado = value; }
        [JsonProperty(PropertyName = "quantidadeDias")]
        public int? QuantidadeDias { get => _quantidadeDias; set => _quantidadeDias = value; }
    }
}
