/*
 * Groups two side objects and a sensor under the keys ladoA, ladoB and sensor; each is created up
 * front, so a new instance serializes all three nested objects rather than nulls.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosBalancaVO
    {
        [JsonProperty(PropertyName = "ladoA")]
        public DadosLadoAVO LadoA { get; set; } = new DadosLadoAVO();

        [JsonProperty(PropertyName = "ladoB")]
        public DadosLadoBVO LadoB { get; set; } = new DadosLadoBVO();

        [JsonProperty(PropertyName = "sensor")]
        public SensorVO Sensor { get; set; } = new SensorVO();
    }
}
