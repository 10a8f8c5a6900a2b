/*
 * JSON shape of a token reply: a success flag, the token text, and the expiry as an unparsed
 * string.
 */
using Newtonsoft.Json;

namespace Alnolor.MGV7.Negocio.Importacao.JwtToken
{
    public class ERetornoToken
    {
        [JsonProperty("succeded")]
        public bool Sucesso { get; set; }

        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("expireAt")]
        public string ExpireAt { get; set; }
    }
}
