/*
 * Reports an offline period with four text fields: elapsed time, a count of lost messages, a date
 * and an hour. They are serialized and parsed as JSON. GeraObjeto parses into a new instance of
 * the same type and copies each field onto this one.
 */
using Newtonsoft.Json;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageOffLineIoT_V0 : IDadosMessageIoT
    {

        public DadosMessageOffLineIoT_V0()
        {

        }

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessageOffLineIoT_V0>(mensagem);
            foreach (var prop in obj.GetType().GetProperties())
            {
                var property = this.GetType().GetProperties().SingleOrDefault(c => c.Name == prop.Name);
                property.SetValue(this, prop.GetValue(obj));
            }
        }

        /// <summary>
        /// Every field here is a string, including the lost-message count, so no numeric parsing or
        /// range check happens. The JSON keys are the lowercase property names, for example
        /// {"tempo":...,"numeromsgsperdidas":...,"data":...,"hora":...}.
        /// </summary>
        string Tempo;
        public string tempo { get => Tempo; set => Tempo = value; }

        /// <summary>
        /// Any field missing from the incoming JSON becomes null after GeraObjeto, because the copy
        /// writes all four properties.
        /// </summary>
        string numeroMsgsPerdidas;
        public string numeromsgsperdidas { get => numeroMsgsPerdidas; set => numeroMsgsPerdidas = value; }

        string Data;
        public string data { get => Data; set => Data = value; }

        string Hora;
        public string hora { get => Hora; set => Hora = value; }

    }
}
