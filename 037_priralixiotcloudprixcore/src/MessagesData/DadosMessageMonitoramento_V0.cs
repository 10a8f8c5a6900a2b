/*
 * Transports one untyped dados payload as JSON. GeraDadosSerializados produces the text.
 * GeraObjeto reverses it by parsing into a temporary instance of this same type and copying each
 * property onto the current one.
 */
using Newtonsoft.Json;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageMonitoramento_V0 : IDadosMessageIoT
    {
        public DadosMessageMonitoramento_V0()
        {

        }

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessageMonitoramento_V0>(mensagem);
            // Values from the temporary object replace this instance's values. If the text lacks
            // "dados", the temporary holds null there, and that null is copied over too.
            foreach (var prop in obj.GetType().GetProperties())
            {
                var property = this.GetType().GetProperties().SingleOrDefault(c => c.Name == prop.Name);
                property.SetValue(this, prop.GetValue(obj));
            }
        }

        object Dados;
        public object dados { get => Dados; set => Dados = value; }
    }
}
