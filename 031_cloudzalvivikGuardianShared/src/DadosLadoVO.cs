/*
 * Shared shape of DadosLadoAVO and DadosLadoBVO: a TagVO leitor, a DadosCancelaVO, a
 * DadosDisplayVO and a DadosImpressorVO plus two SinalVO entries, each created on construction so
 * no member starts null.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosLadoVO
    {
        [JsonProperty(PropertyName = "leitor")]
        public TagVO Leitor { get; set; } = new TagVO();

        [JsonProperty(PropertyName = "cancela")]
        public DadosCancelaVO Cancela { get; set; } = new DadosCancelaVO();

        [JsonProperty(PropertyName = "display")]
        public DadosDisplayVO Display { get; set; } = new DadosDisplayVO();

        [JsonProperty(PropertyName = "impressor")]
        public DadosImpressorVO Impressor { get; set; } = new DadosImpressorVO();

        /// <summary>
        /// SemaforoInterno and SemaforoExterno get separate SinalVO instances, so setting one never
        /// changes the other.
        /// </summary>
        [JsonProperty(PropertyName = "semaforoInterno")]
        public SinalVO SemaforoInterno { get; set; } = new SinalVO();

        [JsonProperty(PropertyName = "semaforoExterno")]
        public SinalVO SemaforoExterno { get; set; } = new SinalVO();
    }
}
