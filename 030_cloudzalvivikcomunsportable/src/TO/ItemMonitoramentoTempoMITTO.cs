/*
 * Holds the settings of one monitoring item: description, id, container name, signature, refresh
 * interval, a quantity and an analysis period, mapped to JSON keys by Newtonsoft.Json.
 */
using cloud.zalvivik.comuns.portable.Enums;
using Newtonsoft.Json;
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoTempoMITTO
    {
        public ItemMonitoramentoTempoMITTO()
        {
        }

        [JsonProperty(PropertyName = "descricao")]
        public string Descricao { get; set; }

        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        [JsonProperty(PropertyName = "nomeDiv")]
        public string NomeDiv { get; set; }

        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura { get; set; }

        /// <summary>
        /// Defaults to 30, which is kept when the JSON omits the key.
        /// </summary>
        [JsonProperty(PropertyName = "intervaloAtualizacao")]
        public Int64 IntervaloAtualizacao { get; set; } = 30;

        [JsonProperty(PropertyName = "quantidade")]
        public int Quantidade { get; set; }

        /// <summary>
        /// No converter attribute is set, so the enum's JSON form comes from the serializer
        /// settings. With Newtonsoft defaults it is written as its number.
        /// </summary>
        [JsonProperty(PropertyName = "periodoAnalise")]
        public EnumPeriodoAnalise PeriodoAnalise { get; set; }
    }
}
