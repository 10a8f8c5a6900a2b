/*
 * Holds two image strings, a tooltip and two integer states, both 0 by default; the imagem_status
 * key is snake_case while the others are camel-case, and JSON readers see only these keys.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosSensorVO
    {
        [JsonProperty(PropertyName = "imagem_status")]
        public string ImagemStatus { get; set; }

        [JsonProperty(PropertyName = "imagemSensor")]
        public string ImagemSensor { get; set; }

        [JsonProperty(PropertyName = "tooltip")]
        public string Tooltip { get; set; }

        [JsonProperty(PropertyName = "estadoPeriferico")]
        public int EstadoPeriferico { get; set; }

        [JsonProperty(PropertyName = "estadoSensor")]
        public int EstadoSensor { get; set; }
    }
}
