/*
 * Holds the settings of an MWS production result monitoring item for Newtonsoft.Json. It shares
 * most keys with ItemMonitoramentoMWSProducaoOrdemListaTO but has no fluxosPadrao.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoMWSResultadoProducaoTO : ItemMonitoramentoMWSTO
    {
        private int _assinatura;
        private int _tamanhoDeFonte;
        private int _tempoDeAtualizacao;
        /// <summary>
        /// Read from limiteDeLinhas, and stays 0 when that key is absent.
        /// </summary>
        private int _limiteDeLinhas;
        private string _operacoesPadrao;
        private bool _mostrarComDuasUnidades;

        public ItemMonitoramentoMWSResultadoProducaoTO()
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
        /// <summary>
        /// Mapped to the JSON key unidadesDuplas, the same key the production order list item uses,
        /// so both read the flag from matching payloads.
        /// </summary>
        [JsonProperty(PropertyName = "unidadesDuplas")]
        public bool MostrarComDuasUnidades { get => _mostrarComDuasUnidades; set => _mostrarComDuasUnidades = value; }
    }
}
