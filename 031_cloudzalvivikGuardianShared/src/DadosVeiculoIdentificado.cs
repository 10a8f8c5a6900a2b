/*
 * Flat JSON record of placa, peso, ticket, tag, status, modo_de_operacao and lado; every value but
 * Lado is a string, so ticket is text here while DadosIdentificacaoVeiculoTO holds Ticket as an
 * int.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared {
    public class DadosVeiculoIdentificado {

        #region Icones . Veiculo Identificado
        
        [JsonProperty(PropertyName = "placa")]
        public string Placa { get; set; }

        [JsonProperty(PropertyName = "peso")]
        public string Peso { get; set; }

        [JsonProperty(PropertyName = "ticket")]
        public string Ticket { get; set; }

        [JsonProperty(PropertyName = "tag")]
        public string Tag { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// The key modo_de_operacao is bound to a property named ModoTombador, and serialization
        /// uses only the key.
        /// </summary>
        [JsonProperty(PropertyName = "modo_de_operacao")]
        public string ModoTombador { get; set; }

        [JsonProperty(PropertyName = "lado")]
        public int Lado { get; set; }

        #endregion Icones . Veiculo Identificado
    }
}
