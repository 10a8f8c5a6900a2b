/*
 * Adds an integer estadoCancela, 0 by default, to the shared BaseNivel4VO fields.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosCancelaVO : BaseNivel4VO
    {
        [JsonProperty(PropertyName = "estadoCancela")]
        public int EstadoCancela { get; set; }
    }
}
