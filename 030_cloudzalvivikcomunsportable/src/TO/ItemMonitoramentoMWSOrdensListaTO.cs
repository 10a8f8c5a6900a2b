/*
 * Holds the settings of an MWS order list monitoring item. It has the same six JSON keys as
 * ItemMonitoramentoMWSOrdensTO but derives straight from ItemMonitoramentoMWSTO, so neither type
 * can be used where the other is expected.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoMWSOrdensListaTO : ItemMonitoramentoMWSTO
    {
        private int _assinatura;
        private int _tamanhoDeFonte;
        private int _tempoDeAtualizacao;
        private int _quantidadeDeLinhas;
        /// <summary>
        /// fluxosPadrao and operacoesPadrao are kept as single strings with no parsing in this
        /// class. Any list format inside them is left to the code that reads them.
        /// </summary>
        private string _fluxosPadrao;
        private string _operacoesPadrao;

        public ItemMonitoramentoMWSOrdensListaTO()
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
