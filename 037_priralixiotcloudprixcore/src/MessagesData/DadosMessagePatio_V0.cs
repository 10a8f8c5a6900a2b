/*
 * Exchanges one untyped payload, dados, as JSON for IDadosMessageIoT. GeraObjeto deserializes into
 * a temporary instance of this type and reflects each property onto the current object.
 */
using Newtonsoft.Json;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessagePatio_V0 : IDadosMessageIoT
    {
        public DadosMessagePatio_V0()
        {
        }

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessagePatio_V0>(mensagem);
            foreach (var prop in obj.GetType().GetProperties())
            {
                var property = this.GetType().GetProperties().SingleOrDefault(c => c.Name == prop.Name);
                // The copy overwrites this instance's dados with the parsed value, null included.
                // A nested JSON object arrives as a Json.NET token.
                property.SetValue(this, prop.GetValue(obj));
            }
        }

        object Dados;
        public object dados { get => Dados; set => Dados = value; }

    }
}
