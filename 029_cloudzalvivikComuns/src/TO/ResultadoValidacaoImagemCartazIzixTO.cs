/*
 * Holds the verdict of an image check on a generated poster as five booleans, read from JSON
 * through Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// Objeto do tipo ResultadoValidacaoImagemCartazIzixTO
    /// </summary>
    public class ResultadoValidacaoImagemCartazIzixTO
    {
        /// <summary>
        /// The JsonProperty names are the lower camel-case keys matched during serialization, so
        /// renaming a C# property does not change them.
        /// </summary>
        [JsonProperty("possuiTexto")]
        public bool PossuiTexto { get; set; }

        [JsonProperty("conteudoSexual")]
        public bool ConteudoSexual { get; set; }

        [JsonProperty("conteudoOfensivo")]
        public bool ConteudoOfensivo { get; set; }

        [JsonProperty("possuiCoresSolicitadas")]
        public bool PossuiCoresSolicitadas { get; set; }

        [JsonProperty("bomDesign")]
        public bool BomDesign { get; set; }
    }
}
