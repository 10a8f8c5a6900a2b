/*
 * Wraps one DadosPontoControleVO under the JSON key pontoControle. Because the field starts with a
 * new instance, the property is non-null unless set to null.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
    public class ItemMonitoramentoRetornoN4VO
    {
        private DadosPontoControleVO pontoControle = new DadosPontoControleVO();

        public ItemMonitoramentoRetornoN4VO()
        {
        }

        [JsonProperty(PropertyName = "pontoControle")]
        public DadosPontoControleVO PontoControle { get => pontoControle; set => pontoControle = value; }
    }
}
