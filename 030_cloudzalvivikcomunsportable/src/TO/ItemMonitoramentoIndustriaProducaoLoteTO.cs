/*
 * Describes a production monitoring item filtered by one lot over a period. Newtonsoft.Json maps
 * its three keys along with the descricao, assinatura, tempoDeAtualizacao and nomeDiv keys
 * inherited from ItemMonitoramentoMAPBaseTO.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoIndustriaProducaoLoteTO : ItemMonitoramentoMAPBaseTO
    {
        private string _periodoSelecionado;
        private int? _quantidadeDias;
        /// <summary>
        /// Nullable, so a payload without loteSelecionado, or with null, leaves it null rather than
        /// 0.
        /// </summary>
        private int? _loteSelecionado;

        public ItemMonitoramentoIndustriaProducaoLoteTO()
        {
        }
        [JsonProperty(PropertyName = "periodoSelecionado")]
        public string PeriodoSelecionado { get => _periodoSelecionado; set => _periodoSelecionado = value; }
        [JsonProperty(PropertyName = "quantidadeDias")]
        public int? QuantidadeDias { get => _quantidadeDias; set => _quantidadeDias = value; }
        [JsonProperty(PropertyName = "loteSelecionado")]
        public int? LoteSelecionado { get => _loteSelecionado; set => _loteSelecionado = value; }
    }
}
