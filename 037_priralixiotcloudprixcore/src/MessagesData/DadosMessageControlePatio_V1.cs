/*
 * Holds a single untyped payload under the JSON key 'dados'. GeraDadosSerializados emits the whole
 * instance as JSON, and GeraObjeto parses such text and copies the parsed property values onto
 * this instance.
 */
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageControlePatio_V1 : IDadosMessageIoT
    {
        #region Propriedades

        //Esta propriedade tem de ser sempre 'object', independente de como é o objeto da mensagem
        public object dados { get; set; }
        #endregion

        public DadosMessageControlePatio_V1() {}

        public string GeraDadosSerializados()
        {
            var respostaSerializada = JsonConvert.SerializeObject(this);
            return respostaSerializada;
        }

        public void GeraObjeto(string mensagem)
        {
            // Because 'dados' is typed object, Newtonsoft.Json returns a nested JSON object or
            // array as a JToken-based value, not a typed class. For example, {"dados":7} yields a
            // boxed long 7. Parse errors are not caught here and reach the caller.
            var objetoTmp = JsonConvert.DeserializeObject<DadosMessageControlePatio_V1>(mensagem);
            var propriedadesOrigem = objetoTmp.GetType().GetProperties();
            var propriedadesDestino = GetType().GetProperties();

            foreach (var propriedadeOrigem in propriedadesOrigem)
            {
                var propriedadeDestino = propriedadesDestino.SingleOrDefault(p => p.Name == propriedadeOrigem.Name);
                propriedadeDestino?.SetValue(this, propriedadeOrigem.GetValue(objetoTmp));
            }
        }
    }
}
