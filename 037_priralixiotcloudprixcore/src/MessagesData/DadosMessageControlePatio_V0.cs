/*
 * Wraps one untyped payload, stored under the JSON key 'dados', and converts it both ways with
 * Newtonsoft.Json. GeraDadosSerializados writes the whole instance as JSON text, and GeraObjeto
 * reads such text back into this same instance.
 */
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageControlePatio_V0 : IDadosMessageIoT
    {
        #region Propriedades

        //Esta propriedade tem de ser sempre 'object', independente de como é o objeto da mensagem
        public object dados { get; set; }
        #endregion

        public DadosMessageControlePatio_V0() {}

        public string GeraDadosSerializados()
        {
            var respostaSerializada = JsonConvert.SerializeObject(this);
            return respostaSerializada;
        }

        public void GeraObjeto(string mensagem)
        {
            // Parses into a temporary instance first, then copies its properties across by
            // reflection. Nothing here catches a parse error, so malformed text throws to the
            // caller before 'dados' changes. A message without the key leaves 'dados' null in the
            // temporary, and that null is copied over.
            var objetoTmp = JsonConvert.DeserializeObject<DadosMessageControlePatio_V0>(mensagem);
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
