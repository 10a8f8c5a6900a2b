/*
 * Wraps a single untyped payload, dados, and serializes it to JSON or rebuilds it from JSON for
 * the IDadosMessageIoT interface. GeraObjeto parses the message first and then assigns the parsed
 * property values to this instance by name.
 */
using Newtonsoft.Json;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageMediaFragmentacaoIndice_V0 : IDadosMessageIoT
    {
        public DadosMessageMediaFragmentacaoIndice_V0()
        {

        }

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessageTicket_V0>(mensagem);
            foreach (var prop in obj.GetType().GetProperties())
            {
                var property = this.GetType().GetProperties().SingleOrDefault(c => c.Name == prop.Name);
                property.SetValue(this, prop.GetValue(obj));
            }
        }

        /// <summary>
        /// The JSON key comes from the public property, so the payload appears as "dados". An
        /// object payload read back arrives as a Json.NET token.
        /// </summary>
        object Dados;
        public object dados { get => Dados; set => Dados = value; }
    }
}
