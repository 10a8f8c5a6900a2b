/*
 * Describes a production monitoring item filtered by one operator over a period. Newtonsoft.Json
 * maps its three keys along with the descricao, assinatura, tempoDeAtualizacao and nomeDiv keys
 * inherited from ItemMonitoramentoMAPBaseTO.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoIndustriaProducaoOperadorTO : ItemMonitoramentoMAPBaseTO
    {
        private string _periodoSelecionado;
        private int? _quantidadeDias;
        /// <summary>
        /// Nullable, so a payload without operadorSelecionado, or with null, leaves it null instead
        /// of 0.
        /// </summary>
        private int? _operadorSelecionado;

        public ItemMonitoramentoIndustriaProducaoOperadorTO()
        {
        }

        [JsonProperty(PropertyName = "periodoSelecionado")]
        public string PeriodoSelecionado { get => _periodoSelecionado; set => _periodoSelecionado = value; }
        [JsonProperty(PropertyName = "quantidadeDias")]
        public int? QuantidadeDias { get => _quantidadeDias; set => _quantidadeDias = value; }
        [JsonProperty(PropertyName = "operadorSelecionado")]
        public int? OperadorSelecionado { get => _operadorSelecionado; set => _operadorSelecionado = value; }
    }
}
