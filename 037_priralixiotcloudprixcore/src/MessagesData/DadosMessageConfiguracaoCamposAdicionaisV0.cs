/*
 * Payload for the additional-fields configuration. It carries an untyped dados value, serializes
 * to JSON, and rebuilds itself from JSON by deserializing into a temporary object and copying
 * public properties by reflection.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Reflection;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageConfiguracaoCamposAdicionaisV0 : IDadosMessageIoT
    {
        public DadosMessageConfiguracaoCamposAdicionaisV0() { }

        public string GeraDadosSerializados() => JsonConvert.SerializeObject(this);

        object _dados;
        public object dados { get { return _dados; } set { _dados = value; } }


        public void GeraObjeto(string mensagem)
        {
            // Malformed JSON throws from Newtonsoft; text that deserializes to null makes
            // msg.GetType() throw NullReferenceException.
            var msg = JsonConvert.DeserializeObject<DadosMessageConfiguracaoCamposAdicionaisV0>(mensagem);

            PropertyInfo[] infosMsg = msg.GetType().GetProperties();
            PropertyInfo[] props = this.GetType().GetProperties();

            foreach (PropertyInfo info in infosMsg)
            {
                PropertyInfo propriedade = props.SingleOrDefault(prop => prop.Name.Equals(info.Name));

                propriedade.SetValue(this, info.GetValue(msg));
            }
        }
    }
}
