/*
 * Records a maintenance event as three strings: a date, an hour and a type. It serializes them to
 * JSON and reads them back. GeraObjeto parses into a new instance of the same type and then
 * overwrites all three properties of this instance with the parsed values.
 */
using Newtonsoft.Json;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageRegistroManutencao_V0: IDadosMessageIoT
    {

        public DadosMessageRegistroManutencao_V0()
        {

        }

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessageRegistroManutencao_V0>(mensagem);
            foreach (var prop in obj.GetType().GetProperties())
            {
                var property = this.GetType().GetProperties().SingleOrDefault(c => c.Name == prop.Name);
                property.SetValue(this, prop.GetValue(obj));
            }
        }

        /// <summary>
        /// Date and hour are kept as separate free text, with no format check. Serialized output
        /// uses the lowercase keys, for example {"data":...,"hora":...,"tipo":...}, and a key
        /// missing on input becomes null after GeraObjeto.
        /// </summary>
        string Data;
        public string data { get => Data; set => Data = value; }

        string Hora;
        public string hora { get => Hora; set => Hora = value; }

        string Tipo;
        public string tipo { get => Tipo; set => Tipo = value; }


    }
}
