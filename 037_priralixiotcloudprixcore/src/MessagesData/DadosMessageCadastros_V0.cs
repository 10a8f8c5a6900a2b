/*
 * Registration payload whose single property, dados, can hold any JSON value.
 * GeraDadosSerializados writes it out. GeraObjeto deserializes the text into a temporary object
 * and copies its public properties onto this instance.
 */
using System;
using System.Linq;
using System.Reflection;
using priralix.iot.cloud.prix.core.Interfaces;
using System.IO.Compression;
using Newtonsoft.Json;


namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageCadastros_V0 : IDadosMessageIoT
    {
        public DadosMessageCadastros_V0() { }

        public string GeraDadosSerializados() => JsonConvert.SerializeObject(this);

        object _dados;
        /// <summary>
        /// Typed object, so on reading Newtonsoft stores a JToken or a primitive here, not a typed
        /// model.
        /// </summary>
        public object dados { get { return _dados; } set { _dados = value; } }


        public void GeraObjeto(string mensagem)
        {
            var msg = JsonConvert.DeserializeObject<DadosMessageCadastros_V0>(mensagem);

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
