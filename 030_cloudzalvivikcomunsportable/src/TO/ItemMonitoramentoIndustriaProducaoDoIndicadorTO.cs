/*
 * Carries one indicator number for an industrial production monitoring item, added as JSON key
 * "indicador" alongside the fields it inherits.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoIndustriaProducaoDoIndicadorTO : ItemMonitoramentoMAPBaseTO
    {
        private int _indicador;

        public ItemMonitoramentoIndustriaProducaoDoIndicadorTO()
        {
        }
        [JsonProperty(PropertyName = "indicador")]
        public int Indicador { get => _indicador; set => _indicador = value; }
    }
}
