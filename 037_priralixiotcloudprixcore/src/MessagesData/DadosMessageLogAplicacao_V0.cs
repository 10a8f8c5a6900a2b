/*
 * Carries one untyped payload in the dados property and converts it to and from JSON for the
 * IDadosMessageIoT contract. GeraObjeto parses the text and then copies the parsed properties onto
 * this instance.
 */
using Newtonsoft.Json;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageLogAplicacao_V0 : IDadosMessageIoT
    {
        public DadosMessageLogAplicacao_V0()
        {
        }

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessageTicket_V0>(mensagem);
            // Each public property of the parsed object is copied by name, replacing whatever this
            // instance held.
            foreach (var prop in obj.GetType().GetProperties())
            {
                var property = this.GetType().GetProperties().SingleOrDefault(c => c.Name == prop.Name);
                property.SetValue(this, prop.GetValue(obj));
            }
        }

        /// <summary>
        /// Only the public dados property reaches the JSON, under the key "dados". This private
        /// backing field is not written under default settings.
        /// </summary>
        object Dados;
        public object dados { get => Dados; set => Dados = value; }

    }
}
