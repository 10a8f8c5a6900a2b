/*
 * Holds the settings of an MWS production order list monitoring item as Newtonsoft.Json
 * properties. It combines row limit, default operations and flows with a flag for showing values
 * in two units.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoMWSProducaoOrdemListaTO : ItemMonitoramentoMWSTO
    {
        private int _assinatura;
        private int _tamanhoDeFonte;
        private int _tempoDeAtualizacao;
        /// <summary>
        /// Uses the key limiteDeLinhas, not the quantidadeDeLinhas key of the order classes, so
        /// payloads for this item must send this name.
        /// </summary>
        private int _limiteDeLinhas;
        private string _operacoesPadrao;
        private string _fluxosPadrao;
        private bool _mostrarComDuasUnidades;

        public ItemMonitoramentoMWSProducaoOrdemListaTO()
        {
        }
        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura { get => _assinatura; set => _assinatura = value; }
        [JsonProperty(PropertyName = "tamanhoDeFonte")]
        public int TamanhoDeFonte { get => _tamanhoDeFonte; set => _tamanhoDeFonte = value; }
        [JsonProperty(PropertyName = "tempoDeAtualizacao")]
        public int TempoDeAtualizacao { get => _tempoDeAtualizacao; set => _tempoDeAtualizacao = value; }
        [JsonProperty(PropertyName = "limiteDeLinhas")]
        public int LimiteDeLinhas { get => _limiteDeLinhas; set => _limiteDeLinhas = value; }
        [JsonProperty(PropertyName = "operacoesPadrao")]
        public string OperacoesPadrao { get => _operacoesPadrao; set => _operacoesPadrao = value; }
        [JsonProperty(PropertyName = "fluxosPadrao")]
        public string FluxosPadrao { get => _fluxosPadrao; set => _fluxosPadrao = value; }
        /// <summary>
        /// The JSON key is unidadesDuplas, not the C# name. Because PropertyName replaces the C#
        /// name, a payload using mostrarComDuasUnidades would leave the flag false.
        /// </summary>
        [JsonProperty(PropertyName = "unidadesDuplas")]
        public bool MostrarComDuasUnidades { get => _mostrarComDuasUnidades; set => _mostrarComDuasUnidades = value; }
    }
}
