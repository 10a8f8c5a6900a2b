/*
 * Has the same extra members as DadosDisplayVO: a Status integer with no JsonProperty key, added
 * to BaseNivel4VO.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosImpressorVO : BaseNivel4VO
    {
        [JsonProperty(PropertyName = "link")]
        public string Link { get; set; }

        public int Status { get; set; }
    }
}
