/*
 * Adds a Status integer to BaseNivel4VO; Status has no JsonProperty, so its key follows the
 * serializer settings.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosDisplayVO : BaseNivel4VO
    {
        [JsonProperty(PropertyName = "link")]
        public string Link { get; set; }

        public int Status { get; set; }
    }
}
