/*
 * Adds a terminalScanAndGo string to ScanAndGoIdentificacaoTO. testeValidacao is kept out of
 * System.Text.Json output and is marked SwaggerIgnore.
 */
using cloud.zalvivik.comuns.Attributes;
using System.Text.Json.Serialization;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoIdentificacaoTerminalTO : ScanAndGoIdentificacaoTO
    {
        public string terminalScanAndGo { get; set; }

        [SwaggerIgnore]
        [JsonIgnore]
        public double testeValidacao{ get; set; }
    }
}
