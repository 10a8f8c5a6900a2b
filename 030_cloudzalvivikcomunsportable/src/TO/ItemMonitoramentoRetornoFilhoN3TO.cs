/*
 * Extends the base item class with one string, valor, serialized under the key valor.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoRetornoFilhoN3TO : ItemMonitoramentoBaseTO
    {
        private string valor;

        public ItemMonitoramentoRetornoFilhoN3TO() { }

        [JsonProperty(PropertyName = "valor")]
        public string Valor { get { return valor; } set { valor = value; } }
    }
}
