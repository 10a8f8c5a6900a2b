/*
 * Carries one untyped payload as the JSON key 'dados'. GeraDadosSerializados serializes the
 * instance whole, and GeraObjeto deserializes text into a throwaway instance and then copies each
 * public property onto this one.
 */
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageFormatoMensagensDetalhe_V0 : IDadosMessageIoT
    {
        #region Propriedades

        //Esta propriedade tem de ser sempre 'object', independente de como é o objeto da mensagem
        public object dados { get; set; }
        #endregion

        public DadosMessageFormatoMensagensDetalhe_V0() {}

        public string GeraDadosSerializados()
        {
            var respostaSerializada = JsonConvert.SerializeObject(this);
            return respostaSerializada;
        }

        public void GeraObjeto(string mensagem)
        {
            // Any Newtonsoft.Json exception from invalid text propagates out unhandled, and it
            // does so before the copy loop runs, so this instance is untouched on that path. Valid
            // text without 'dados' still sets 'dados' to null here, because the temporary's
            // default is copied.
            var objetoTmp = JsonConvert.DeserializeObject<DadosMessageFormatoMensagensDetalhe_V0>(mensagem);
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
