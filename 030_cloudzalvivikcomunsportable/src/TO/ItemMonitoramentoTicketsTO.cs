/*
 * Extends ItemMonitoramentoBaseTO with one ticket's record for monitoring: date, control point
 * sequence and code, current and next flow codes, ticket code and state, plates, carrier, issuer
 * and peripheral codes, and gross, tare and net weights. Every field but the sequence is a string,
 * so nothing here parses dates or numbers.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoTicketsTO : ItemMonitoramentoBaseTO
    {
        public ItemMonitoramentoTicketsTO()
        {
        }

        /// <summary>
        /// Kept as text rather than DateTime, so Newtonsoft.Json passes the value through exactly
        /// as sent.
        /// </summary>
        [JsonProperty(PropertyName = "operacaoTicketData")]
        public string OperacaoTicketData { get; set; }

        [JsonProperty(PropertyName = "pontoControleSequencial")]
        public int PontoControleSequencial { get; set; }

        [JsonProperty(PropertyName = "pontoControleCodigo")]
        public string PontoControleCodigo { get; set; }

        [JsonProperty(PropertyName = "fluxoCodigo")]
        public string FluxoCodigo { get; set; }

        [JsonProperty(PropertyName = "ticketCodigo")]
        public string TicketCodigo { get; set; }

        [JsonProperty(PropertyName = "ticketEstado")]
        public string TicketEstado { get; set; }

        [JsonProperty(PropertyName = "placaCarreta")]
        public string PlacaCarreta { get; set; }

        [JsonProperty(PropertyName = "placaVeiculo")]
        public string PlacaVeiculo { get; set; }

        [JsonProperty(PropertyName = "transportadoraCodigo")]
        public string TransportadoraCodigo { get; set; }

        [JsonProperty(PropertyName = "emissorCodigo")]
        public string EmissorCodigo { get; set; }

        [JsonProperty(PropertyName = "fluxoCodigoProximoPontoControle")]
        public string FluxoCodigoProximoPontoControle { get; set; }

        [JsonProperty(PropertyName = "perifericoCodigo")]
        public string PerifericoCodigo { get; set; }

        /// <summary>
        /// Bruto, Tara and Liquido are strings, and Liquido is not computed from the other two
        /// here. Callers must convert them to do arithmetic.
        /// </summary>
        [JsonProperty(PropertyName = "bruto")]
        public string Bruto { get; set; }

        [JsonProperty(PropertyName = "tara")]
        public string Tara { get; set; }

        [JsonProperty(PropertyName = "liquido")]
        public string Liquido { get; set; }
    }
}
