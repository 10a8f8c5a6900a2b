/*
 * Pairs a TituloVO and an MCDVO under the keys tituloCaixa and listaDados, which differ from the
 * property names.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosMCDVO
    {
        [JsonProperty(PropertyName = "tituloCaixa")]
        public TituloVO Titulo { get; set; } = new TituloVO();

        [JsonProperty(PropertyName = "listaDados")]
        public MCDVO Dados { get; set; } = new MCDVO();
    }
}
