/*
 * Holds a single untyped dados payload serialized to JSON and read back. GeraObjeto parses into a
 * fresh instance of the same class and then sets each public property on this one to the parsed
 * value.
 */
using Newtonsoft.Json;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessagePatio_V1 : IDadosMessageIoT
    {
        public DadosMessagePatio_V1()
        {
        }

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessagePatio_V1>(mensagem);
            // The only public property is dados, so the loop copies just that value. The JSON text
            // null leaves obj null and throws here.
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
