/*
 * Describes a production monitoring item filtered by one item over a period. Newtonsoft.Json reads
 * and writes its three keys together with the descricao, assinatura, tempoDeAtualizacao and
 * nomeDiv keys inherited from ItemMonitoramentoMAPBaseTO.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoIndustriaProducaoItemTO : ItemMonitoramentoMAPBaseTO
    {
        private string _periodoSelecionado;
        private int? _quantidadeDias;
        /// <summary>
        /// Nullable, so a payload without itemSelecionado, or with null, leaves it null instead of
        /// 0.
        /// </summary>
        private int? _itemSelecionado;

        public ItemMonitoramentoIndustriaProducaoItemTO()
        {
        }

        [JsonProperty(PropertyName = "periodoSelecionado")]
        public string PeriodoSelecionado { get => _periodoSelecionado; set => _periodoSelecionado = value; }
        [JsonProperty(PropertyName = "quantidadeDias")]
        public int? QuantidadeDias { get => _quantidadeDias; set => _quantidadeDias = value; }
        [JsonProperty(PropertyName = "itemSelecionado")]
        public int? ItemSelecionado { get => _itemSelecionado; set => _itemSelecionado = value; }
    }
}
