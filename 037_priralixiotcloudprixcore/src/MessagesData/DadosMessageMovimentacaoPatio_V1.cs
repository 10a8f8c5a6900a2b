/*
 * Keeps one untyped payload in dados and exchanges it as JSON. GeraObjeto deserializes into a
 * separate instance of this class and then mirrors its properties onto the current object.
 */
using Newtonsoft.Json;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageMovimentacaoPatio_V1 : IDadosMessageIoT
    {
        public DadosMessageMovimentacaoPatio_V1()
        {
        }

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessageMovimentacaoPatio_V1>(mensagem);
            // The reflection copy lets an existing instance be refilled in place instead of
            // replaced. Every public property, here only dados, is overwritten, even with null.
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
