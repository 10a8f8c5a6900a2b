/*
 * Holds the order view settings of an MWS monitoring item, serialized by Newtonsoft.Json.
 * ItemMonitoramentoMWSAcompanhamentoOrdensTO inherits every property from it, so changing a key
 * here also changes that type's JSON.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoMWSOrdensTO : ItemMonitoramentoMWSTO
    {
        private int _assinatura;
        private int _tamanhoDeFonte;
        private int _tempoDeAtualizacao;
        /// <summary>
        /// Stays 0 when quantidadeDeLinhas is absent from the payload, because the field has no
        /// initializer.
        /// </summary>
        private int _quantidadeDeLinhas;
        private string _fluxosPadrao;
        private string _operacoesPadrao;

        /// <summary>
        /// The empty public constructor lets Newtonsoft.Json create the object before it sets the
        /// properties found in the payload.
        /// </summary>
        public ItemMonitoramentoMWSOrdensTO()
        {
        }
        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura { get => _assinatura; set => _assinatura = value; }
        [JsonProperty(PropertyName = "tamanhoDeFonte")]
        public int TamanhoDeFonte { get => _tamanhoDeFonte; set => _tamanhoDeFonte = value; }
        [JsonProperty(PropertyName = "tempoDeAtualizacao")]
        public int TempoDeAtualizacao { get => _tempoDeAtualizacao; set => _tempoDeAtualizacao = value; }
        [JsonProperty(PropertyName = "quantidadeDeLinhas")]
        public int QuantidadeDeLinhas { get => _quantidadeDeLinhas; set => _quantidadeDeLinhas = value; }
        [JsonProperty(PropertyName = "fluxosPadrao")]
        public string FluxosPadrao { get => _fluxosPadrao; set => _fluxosPadrao = value; }
        [JsonProperty(PropertyName = "operacoesPadrao")]
        public string OperacoesPadrao { get => _operacoesPadrao; set => _operacoesPadrao = value; }
    }
}
