/*
 * Claims serialized into the JWT. Exp and IssuedAt hold local DateTime ticks rather than Unix
 * seconds, and ValidaToken compares Exp with DateTime.Now.Ticks.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Negocio.Importacao.JwtToken
{
    [DataContract]
    public class TokenModel
    {
        [JsonProperty("possuiPermissaoParaComunicarGateway")]
        public bool PossuiPermissaoParaComunicarGateway { get; set; }

        [JsonProperty("usuario")]
        public string Usuario { get; set; }

        [JsonProperty("exp")]
        public long Exp { get; set; }

        [JsonProperty("iat")]
        public long IssuedAt { get; set; }

        [JsonProperty("iss")]
        public string Issuer { get; set; }
    }
}
