/*
 * Holds the settings of an MWS conference monitoring item as Newtonsoft.Json properties. The MWS
 * base adds no members, so every key this type serializes, apart from what ItemMonitoramentoBaseTO
 * brings, is declared here.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoMWSConferenciaTO : ItemMonitoramentoMWSTO
    {
        private int _assinatura;
        private string _descricao;
        /// <summary>
        /// OperacaoUm and OperacaoDois are free strings, and nothing in this class validates them
        /// or links them to each other.
        /// </summary>
        private string _operacaoUm;
        private string _operacaoDois;
        private int _tamanhoDeFonte;
        private int _tempoDeAtualizacao;
        /// <summary>
        /// A plain int that stays 0 when the payload omits quantidadeDeLinhas; no range is enforced
        /// here.
        /// </summary>
        private int _quantidadeDeLinhas;

        public ItemMonitoramentoMWSConferenciaTO()
        {
        }
        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura { get => _assinatura; set => _assinatura = value; }
        [JsonProperty(PropertyName = "descricao")]
        public string Descricao { get => _descricao; set => _descricao = value; }
        [JsonProperty(PropertyName = "operacaoUm")]
        public string OperacaoUm { get => _operacaoUm; set => _operacaoUm = value; }
        [JsonProperty(PropertyName = "operacaoDois")]
        public string OperacaoDois { get => _operacaoDois; set => _operacaoDois = value; }
        [JsonProperty(PropertyName = "tamanhoDeFonte")]
        public int TamanhoDeFonte { get => _tamanhoDeFonte; set => _tamanhoDeFonte = value; }
        [JsonProperty(PropertyName = "tempoDeAtualizacao")]
        public int TempoDeAtualizacao { get => _tempoDeAtualizacao; set => _tempoDeAtualizacao = value; }
        [JsonProperty(PropertyName = "quantidadeDeLinhas")]
        public int QuantidadeDeLinhas { get => _quantidadeDeLinhas; set => _quantidadeDeLinhas = value; }
    }
}
