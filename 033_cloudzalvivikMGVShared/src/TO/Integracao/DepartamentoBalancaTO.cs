/*
 * Pairs one CodigoBalanca with its list of CodigosDepartamento for JSON; opt-in serialization
 * keeps the Codigo and DescricaoTO overrides out.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO.Integracao
{
    [JsonObject(MemberSerialization.OptIn)]
    public class DepartamentoBalancaTO : AbstractTO
    {
        [JsonProperty]
        public int CodigoBalanca { get; set; }

        /// <summary>
        /// This list is null unless it is assigned or present in the JSON.
        /// </summary>
        [JsonProperty]
        public List<int> CodigosDepartamento { get; set; }
        public override string DescricaoTO { get; set; }
        public override string Codigo { get; set; }
    }
}
