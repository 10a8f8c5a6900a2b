/*
 * Root JSON object that joins cabecalho, balanca and detalhePontoControle, each created on
 * construction, with a dataAtualizacao string and a boolean flag.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosPontoControleVO
    {
        [JsonProperty(PropertyName = "cabecalho")]
        public DadosCabecalhoVO Cabecalho { get; set; } = new DadosCabecalhoVO();

        [JsonProperty(PropertyName = "balanca")]
        public DadosBalancaVO Balanca { get; set; } = new DadosBalancaVO();

        [JsonProperty(PropertyName = "detalhePontoControle")]
        public DadosDetalhePontoControleVO DetalhesPontoControle { get; set; } = new DadosDetalhePontoControleVO();

        /// <summary>
        /// Kept as a string, so its format is whatever the producer writes; nothing here parses it.
        /// </summary>
        [JsonProperty(PropertyName = "dataAtualizacao")]
        public string DataAtualizacao { get; set; }

        /// <summary>
        /// False on a new instance until a caller sets it.
        /// </summary>
        [JsonProperty(PropertyName = "infoChegadaDadosNormal")]
        public bool InfoChegadaDadosNormal { get; set; }
    }
}
