/*
 * Generic alert payload that holds an arbitrary JSON value in dados. Serialization writes that
 * value out. GeraObjeto reads it back by deserializing into a temporary object and copying the
 * matching public properties onto this instance.
 */
using System;
using System.Linq;
using System.Reflection;
using priralix.iot.cloud.prix.core.Interfaces;
using Newtonsoft.Json;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageAlertaGenerico_V0 : IDadosMessageIoT
    {
        public DadosMessageAlertaGenerico_V0() { }

        public string GeraDadosSerializados() => JsonConvert.SerializeObject(this);

        object _dados;
        /// <summary>
        /// Because the property is typed object, Newtonsoft fills it with a JToken such as a
        /// JObject, or with a primitive, not with a typed class.
        /// </summary>
        public object dados { get { return _dados; } set { _dados = value; } }

        public void GeraObjeto(string mensagem)
        {
            var msg = JsonConvert.DeserializeObject<DadosMessageAlertaGenerico_V0>(mensagem);

            PropertyInfo[] infosMsg = msg.GetType().GetProperties();
            PropertyInfo[] props = this.GetType().GetProperties();

            foreach (PropertyInfo info in infosMsg)
            {
                var propriedade = props.SingleOrDefault(prop => prop.Name.Equals(info.Name));

                // This payload skips any property that has no match instead of throwing.
                if (propriedade != null)
                {
                    propriedade.SetValue(this, info.GetValue(msg));
                }                
            }
        }
    }
}
