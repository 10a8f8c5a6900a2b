/*
 * Keeps an untyped payload under the JSON key 'dados' and converts it to and from text. GeraObjeto
 * deserializes into a separate instance and then copies every public property value onto the
 * current instance by reflection.
 */
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageInformacoesOCR_V0 : IDadosMessageIoT
    {
        #region Propriedades

        //Esta propriedade tem de ser sempre 'object', independente de como é o objeto da mensagem
        public object dados { get; set; }
        #endregion

        public DadosMessageInformacoesOCR_V0() {}

        public string GeraDadosSerializados()
        {
            var respostaSerializada = JsonConvert.SerializeObject(this);
            return respostaSerializada;
        }

        public void GeraObjeto(string mensagem)
        {
            // Text that fails to parse throws out of this method before any copying, leaving this
            // instance as it was. Text that parses but lacks 'dados' yields null in the temporary,
            // and that null replaces the current payload. Nested JSON lands as a JToken-based
            // value.
            var objetoTmp = JsonConvert.DeserializeObject<DadosMessageInformacoesOCR_V0>(mensagem);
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
