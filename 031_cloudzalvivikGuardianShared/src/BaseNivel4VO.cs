/*
 * Common JSON shape shared by DadosCancelaVO, DadosDisplayVO and DadosImpressorVO: each property
 * is bound to a fixed camel-case key through Newtonsoft's JsonProperty, so renaming a C# property
 * leaves the JSON unchanged, while editing a key breaks whatever reads it.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
    public class BaseNivel4VO
    {
        [JsonProperty(PropertyName = "titulo")]
        public string Titulo { get; set; }

        /// <summary>
        /// The only non-string member, so an instance nobody has filled in serializes it as 0.
        /// </summary>
        [JsonProperty(PropertyName = "estadoPeriferico")]
        public int EstadoPeriferico { get; set; }

        [JsonProperty(PropertyName = "iconeUrl")]
        public string IconeUrl { get; set; }

        [JsonProperty(PropertyName = "iconeTooltip")]
        public string IconeTooltip { get; set; }

        [JsonProperty(PropertyName = "valor")]
        public string Valor { get; set; }

        [JsonProperty(PropertyName = "tooltip")]
        public string Tooltip { get; set; }

        [JsonProperty(PropertyName = "link")]
        public string Link { get; set; }
    }
}
