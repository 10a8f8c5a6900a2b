/*
 * Payload of the scale program-mode message: date, time and a tipo string. GeraDadosSerializados
 * emits these as JSON. GeraObjeto parses JSON into a temporary object and copies its public
 * properties onto this instance by reflection.
 */
using cloud.zalvivik.comuns.Enums;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Reflection;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageBalancaModoPrograma_V0 : IDadosMessageIoT
    {
        public DadosMessageBalancaModoPrograma_V0() { }

        public string GeraDadosSerializados() => JsonConvert.SerializeObject(this);

        #region Propriedades
        string _data;
        public string data { get { return _data; } set { _data = value; } }
        string _hora;
        public string hora { get { return _hora; } set { _hora = value; } }
        string _tipo;
        public string tipo { get { return _tipo; } set { _tipo = value; } }

        #endregion

        public void GeraObjeto(string mensagem)
        {
            var msg = JsonConvert.DeserializeObject<DadosMessageBalancaModoPrograma_V0>(mensagem);

            PropertyInfo[] infosMsg = msg.GetType().GetProperties();
            PropertyInfo[] props = this.GetType().GetProperties();

            foreach (PropertyInfo info in infosMsg)
            {
                // Every property of the temporary object is copied, so GeraObjeto fully replaces
                // data, hora and tipo rather than merging them with the current values.
                PropertyInfo propriedade = props.SingleOrDefault(prop => prop.Name.Equals(info.Name));

                propriedade.SetValue(this, info.GetValue(msg));
            }
        }

    }
}
