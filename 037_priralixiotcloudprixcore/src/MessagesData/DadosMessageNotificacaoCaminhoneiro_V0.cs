/*
 * Wraps an arbitrary payload in dados and converts it to and from JSON for the IDadosMessageIoT
 * contract. GeraObjeto parses into a new instance of this type and copies each public property
 * onto the instance it was called on.
 */
using Newtonsoft.Json;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageNotificacaoCaminhoneiro_V0 : IDadosMessageIoT
    {
        public DadosMessageNotificacaoCaminhoneiro_V0()
        {

        }
        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessageNotificacaoCaminhoneiro_V0>(mensagem);
            // Matching is by exact property name on the same type, so each lookup succeeds.
            // Json.NET itself matches JSON keys to properties case-insensitively when no exact
            // match exists.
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
