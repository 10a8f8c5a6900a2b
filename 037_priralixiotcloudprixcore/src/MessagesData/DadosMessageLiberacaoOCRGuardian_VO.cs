/*
 * Holds one untyped payload in the dados property and moves it to and from JSON for the
 * IDadosMessageIoT contract. GeraDadosSerializados writes the whole object, and GeraObjeto fills
 * an instance that already exists from such text.
 */
using Newtonsoft.Json;
using System.Linq;
using System.Reflection;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageLiberacaoOCRGuardian_VO : IDadosMessageIoT
    {
        public DadosMessageLiberacaoOCRGuardian_VO()
        {

        }

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessageLiberacaoOCRGuardian_VO>(mensagem);
            // The lookup is on the same type, so it finds one match per property. A nested JSON
            // object in dados comes back as a Json.NET token rather than a typed class. The JSON
            // text null leaves obj null, and this loop then throws.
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
