/*
 * Payload of the scale-initialized message, carrying a date string and a time string.
 * GeraDadosSerializados writes them as JSON under the keys data and hora. GeraObjeto reads such
 * JSON back into this instance through a temporary object and a reflection copy.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Reflection;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageBalancaInicializada_V0 : IDadosMessageIoT
    {
        public DadosMessageBalancaInicializada_V0() { }

        public string GeraDadosSerializados() => JsonConvert.SerializeObject(this);

        #region Propriedades
        string _data;
        public string data { get { return _data; } set { _data = value; } }
        string _hora;
        public string hora { get { return _hora; } set { _hora = value; } }
        #endregion

        public void GeraObjeto(string mensagem)
        {
            var msg = JsonConvert.DeserializeObject<DadosMessageBalancaInicializada_V0>(mensagem);

            PropertyInfo[] infosMsg = msg.GetType().GetProperties();
            PropertyInfo[] props = this.GetType().GetProperties();

            foreach (PropertyInfo info in infosMsg)
            {
                // Both sides have the same type, so a match always exists. A key that is missing
                // or null in the JSON leaves the property null.
                PropertyInfo propriedade = props.SingleOrDefault(prop => prop.Name.Equals(info.Name));

                propriedade.SetValue(this, info.GetValue(msg));
            }
        }

    }
}
