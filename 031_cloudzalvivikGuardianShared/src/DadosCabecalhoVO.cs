/*
 * Pairs a TituloVO and a SituacaoVO under the keys titulo and situacao, both created on
 * construction so neither starts null.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosCabecalhoVO
    {
        [JsonProperty(PropertyName = "titulo")]
        public TituloVO Titulo { get; set; } = new TituloVO();

        [JsonProperty(PropertyName = "situacao")]
        public SituacaoVO Situacao { get; set; } = new SituacaoVO();
    }
}
