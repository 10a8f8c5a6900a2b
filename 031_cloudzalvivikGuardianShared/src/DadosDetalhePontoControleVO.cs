/*
 * Collects the sections nested under detalhePontoControle in DadosPontoControleVO; every member is
 * constructed with the object, so serializing a fresh instance writes empty objects, not nulls.
 * Most sections share the ItemVO shape, and only the driver detail and the mcd block have their
 * own types.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosDetalhePontoControleVO
    {
        /// <summary>
        /// Fully qualified to pin the MotoristaVO from the VO namespace; its JSON key,
        /// detalheMotorista, differs from the property name.
        /// </summary>
        [JsonProperty(PropertyName = "detalheMotorista")]
        public cloud.zalvivik.Guardian.Shared.VO.MotoristaVO Motorista { get; set; } = new cloud.zalvivik.Guardian.Shared.VO.MotoristaVO();

        [JsonProperty(PropertyName = "cct")]
        public ItemVO CaixaColetoraTag { get; set; } = new ItemVO();

        [JsonProperty(PropertyName = "camerasGuardian")]
        public ItemVO CamerasGuardian { get; set; } = new ItemVO();

        [JsonProperty(PropertyName = "camerasOcr")]
        public ItemVO CamerasOcr { get; set; } = new ItemVO();

        [JsonProperty(PropertyName = "fotosGuardian")]
        public ItemVO FotosGuardian { get; set; } = new ItemVO();

        [JsonProperty(PropertyName = "fotosOcr")]
        public ItemVO FotosOcr { get; set; } = new ItemVO();

        [JsonProperty(PropertyName = "cse")]
        public ItemVO CSE { get; set; } = new ItemVO();

        [JsonProperty(PropertyName = "mca")]
        public ItemVO MCA { get; set; } = new ItemVO();

        [JsonProperty(PropertyName = "mcd")]
        public DadosMCDVO MCD { get; set; } = new DadosMCDVO();

        /// <summary>
        /// Serialized as listaGenerica, not under the property name.
        /// </summary>
        [JsonProperty(PropertyName = "listaGenerica")]
        public ItemVO Genericos { get; set; } = new ItemVO();
    }
}
