/*
 * Carries one untyped payload, dados, that is serialized to JSON and restored from it. GeraObjeto
 * first deserializes into a separate instance of this class, then writes each of its public
 * properties onto the current object by name.
 */
using Newtonsoft.Json;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageRetornoPreCadastroOnline_V0 : IDadosMessageIoT
    {

        public DadosMessageRetornoPreCadastroOnline_V0()
        {

        }

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessageRetornoPreCadastroOnline_V0>(mensagem);
            // Refilling in place keeps references held elsewhere to this instance valid. The JSON
            // text null makes obj null and throws before any copy happens.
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
