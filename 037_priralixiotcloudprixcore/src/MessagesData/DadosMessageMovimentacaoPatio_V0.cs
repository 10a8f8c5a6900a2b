/*
 * Carries an untyped dados payload through JSON for IDadosMessageIoT. Serialization writes the
 * public property. GeraObjeto parses into a throwaway instance of this type and copies every
 * public property across by name.
 */
using Newtonsoft.Json;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageMovimentacaoPatio_V0 : IDadosMessageIoT
    {
        public DadosMessageMovimentacaoPatio_V0()
        {
        }

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessageMovimentacaoPatio_V0>(mensagem);
            foreach (var prop in obj.GetType().GetProperties())
            {
                var property = this.GetType().GetProperties().SingleOrDefault(c => c.Name == prop.Name);
                // Because both objects share one type, SingleOrDefault always finds the matching
                // property. The text null, however, makes obj null and fails before the loop
                // starts.
                property.SetValue(this, prop.GetValue(obj));
            }
        }

        object Dados;
        public object dados { get => Dados; set => Dados = value; }

    }
}
