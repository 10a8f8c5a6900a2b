/*
 * Holds the parameters shared by monitoring items (identifier, div name, starting sequence,
 * refresh interval and two flags), serialized by Newtonsoft.Json under the keys given in the
 * attributes.
 */
using cloud.zalvivik.comuns.portable.Enums;
using Newtonsoft.Json;
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoRetornoParametrosTO 
    {
        [JsonProperty(PropertyName = "id")]
        public Int64 Id { get; set; }

        [JsonProperty(PropertyName = "nomeDiv")]
        public string NomeDiv { get; set; }

        [JsonProperty(PropertyName = "sequencialInicio")]
        public Int64 SequencialInicio { get; set; }

        /// <summary>
        /// Defaults to 60, which is kept after deserialization whenever the JSON omits
        /// "intervaloAtualizacao".
        /// </summary>
        [JsonProperty(PropertyName = "intervaloAtualizacao")]
        public Int64 IntervaloAtualizacao { get; set; } = 60;

        [JsonProperty(PropertyName = "eclusa")]
        public bool Eclusa { get; set; }

        [JsonProperty(PropertyName = "ladoSaida")]
        public int LadoSaida { get; set; }
    }
}
