/*
 * Moves one untyped dados payload to and from JSON for IDadosMessageIoT. GeraObjeto deserializes
 * into a temporary instance of the same type and then copies each public property value onto the
 * instance it was called on.
 */
using Newtonsoft.Json;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageSincronizacaoAgendasCloud_V0 : IDadosMessageIoT
    {
        public DadosMessageSincronizacaoAgendasCloud_V0()
        {

        }
        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessageSincronizacaoAgendasCloud_V0>(mensagem);
            // Only dados is public, so one value is copied, and it overwrites the existing one
            // even when it is null. A JSON object or array in dados arrives as a Json.NET token.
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
