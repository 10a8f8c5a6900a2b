/*
 * Round-trips one untyped 'dados' payload through JSON. The serializing method writes this
 * instance as text, and GeraObjeto rebuilds a temporary copy from text and transfers its public
 * property values here by name.
 */
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageFilaVeiculosV0 : IDadosMessageIoT
    {
        #region Propriedades

        //Esta propriedade tem de ser sempre 'object', independente de como é o objeto da mensagem
        public object dados { get; set; }
        #endregion

        public DadosMessageFilaVeiculosV0() {}

        public string GeraDadosSerializados()
        {
            var respostaSerializada = JsonConvert.SerializeObject(this);
            return respostaSerializada;
        }

        public void GeraObjeto(string mensagem)
        {
            var objetoTmp = JsonConvert.DeserializeObject<DadosMessageFilaVeiculosV0>(mensagem);
            var propriedadesOrigem = objetoTmp.GetType().GetProperties();
            var propriedadesDestino = GetType().GetProperties();

            foreach (var propriedadeOrigem in propriedadesOrigem)
            {
                // Source and destination come from the same class, so each name finds exactly one
                // match. The '?.' only matters if no property of that name exists, and then the
                // value is skipped. Every matched value is written, including nulls, so fields
                // absent from the message are reset.
                var propriedadeDestino = propriedadesDestino.SingleOrDefault(p => p.Name == propriedadeOrigem.Name);
                propriedadeDestino?.SetValue(this, propriedadeOrigem.GetValue(objetoTmp));
            }
        }
    }
}
