/*
 * Holds the settings of an MWS weighing monitoring item as Newtonsoft.Json properties. It adds
 * default terminals next to the default flows, font size and refresh time.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoMWSPesagemTO : ItemMonitoramentoMWSTO
    {
        private int _assinatura;
        private int _tamanhoDeFonte;
        private int _tempoDeAtualizacao;
        private string _fluxosPadrao;
        /// <summary>
        /// terminaisPadrao is kept as one string, like fluxosPadrao, and no splitting or checking
        /// happens in this class.
        /// </summary>
        private string _terminaisPadrao;

        public ItemMonitoramentoMWSPesagemTO()
        {
        }
        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura { get => _assinatura; set => _assinatura = value; }
        [JsonProperty(PropertyName = "tamanhoDeFonte")]
        public int TamanhoDeFonte { get => _tamanhoDeFonte; set => _tamanhoDeFonte = value; }
        [JsonProperty(PropertyName = "tempoDeAtualizacao")]
        public int TempoDeAtualizacao { get => _tempoDeAtualizacao; set => _tempoDeAtualizacao = value; }
        [JsonProperty(PropertyName = "fluxosPadrao")]
        public string FluxosPadrao { get => _fluxosPadrao; set => _fluxosPadrao = value; }
        [JsonProperty(PropertyName = "terminaisPadrao")]
        public string TerminaisPadrao { get => _terminaisPadrao; set => _terminaisPadrao = value; }
    }
}
