/*
 * Describes one tank display item for monitoring, serialized with Newtonsoft.Json. It covers what
 * to show (description, id, container and indicator names, signature, indicator, device), how it
 * looks (size, three level colours, maximum tank weight, whether weight is shown) and how often it
 * refreshes. It only stores properties.
 */
using Newtonsoft.Json;
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoTanquesTO
    {
        public ItemMonitoramentoTanquesTO()
        {
        }

        [JsonProperty(PropertyName = "descricao")]
        public string Descricao { get; set; }

        [JsonProperty(PropertyName = "id")]
        public Int64 Id { get; set; }

        [JsonProperty(PropertyName = "nomeDiv")]
        public string NomeDiv { get; set; }

        [JsonProperty(PropertyName = "nomeIndicador")]
        public string NomeIndicador { get; set; }

        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura { get; set; }

        [JsonProperty(PropertyName = "indicador")]
        public int Indicador { get; set; }

        [JsonProperty(PropertyName = "dispositivo")]
        public int Dispositivo { get; set; }

        /// <summary>
        /// Defaults to 30. Newtonsoft.Json keeps this value when the incoming JSON omits the key,
        /// because it sets only the properties that are present.
        /// </summary>
        [JsonProperty(PropertyName = "intervaloAtualizacao")]
        public Int64 IntervaloAtualizacao { get; set; } = 30;

        [JsonProperty(PropertyName = "tamanho")]
        public int Tamanho { get; set; }

        [JsonProperty(PropertyName = "corNivelMinimo")]
        public string CorNivelMinimo { get; set; }

        [JsonProperty(PropertyName = "corNivelNormal")]
        public string CorNivelNormal { get; set; }

        [JsonProperty(PropertyName = "corNivelMaximo")]
        public string CorNivelMaximo { get; set; }

        [JsonProperty(PropertyName = "pesoMaximoTanque")]
        public int PesoMaximoTanque { get; set; }

        /// <summary>
        /// The JSON key is mostraPeso while the property is MostrarPeso.
        /// </summary>
        [JsonProperty(PropertyName = "mostraPeso")]
        public bool MostrarPeso { get; set; }
    }
}
