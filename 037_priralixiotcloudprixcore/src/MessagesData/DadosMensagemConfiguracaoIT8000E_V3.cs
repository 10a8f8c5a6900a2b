/*
 * Payload type for an IT8000E configuration message. It declares no properties of its own, so
 * GeraDadosSerializados yields an empty JSON object and the reflection copy in GeraObjeto has
 * nothing to copy.
 */
using System;
using System.Linq;
using cloud.zalvivik.comuns;
using Newtonsoft.Json;
using priralix.iot.cloud.prix.core.Interfaces;
using System.Reflection;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMensagemConfiguracaoIT8000E_V3 : IDadosMessageIoT
    {

        public DadosMensagemConfiguracaoIT8000E_V3() { }

        public string GeraDadosSerializados() => JsonConvert.SerializeObject(this);

        /// <summary>
        /// Virtual, so a derived type can override it and deserialize into its own type, which
        /// makes the copy include the properties that type adds.
        /// </summary>
        public virtual void GeraObjeto(string mensagem)
        {
            var msg = JsonConvert.DeserializeObject<DadosMensagemConfiguracaoIT8000E_V3>(mensagem);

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
