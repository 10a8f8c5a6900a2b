/*
 * Holds the settings of an MWS scheduled orders monitoring item as Newtonsoft.Json properties. It
 * keeps font size, refresh time and default flows, but has no row count or operations, unlike the
 * order classes.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoMWSOrdensProgramadasTO : ItemMonitoramentoMWSTO
    {
        private int _assinatura;
        private int _tamanhoDeFonte;
        private int _tempoDeAtualizacao;
        /// <summary>
        /// Stored as one string, so splitting or checking its contents is not done here.
        /// </summary>
        private string _fluxosPadrao;

        public ItemMonitoramentoMWSOrdensProgramadasTO()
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
    }
}
