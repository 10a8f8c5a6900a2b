/*
 * Wraps one untyped payload in dados and turns it into JSON or back for the IDadosMessageIoT
 * contract. GeraObjeto parses the text into a new instance of this same type and copies its public
 * properties onto the called instance.
 */
using Newtonsoft.Json;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageRegistrosAnonimizados_V0 : IDadosMessageIoT
    {
        public DadosMessageRegistrosAnonimizados_V0()
        {

        }

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessageRegistrosAnonimizados_V0>(mensagem);
            // Same-type matching means each property is found. Whatever dados held before is
            // replaced, even when the incoming JSON has no "dados" key.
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
