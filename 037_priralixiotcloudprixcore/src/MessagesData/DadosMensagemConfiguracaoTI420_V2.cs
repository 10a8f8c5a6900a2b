/*
 * Payload type for a TI420 configuration message. It declares no properties of its own, so its
 * JSON form is an empty object. GeraObjeto follows the usual pattern: deserialize into a temporary
 * object, then copy its public properties by name onto this instance.
 */
using System;
using System.Linq;
using cloud.zalvivik.comuns;
using Newtonsoft.Json;
using priralix.iot.cloud.prix.core.Interfaces;
using System.Reflection;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMensagemConfiguracaoTI420_V2 : IDadosMessageIoT
    {
        public DadosMensagemConfiguracaoTI420_V2() { }

        public string GeraDadosSerializados() => JsonConvert.SerializeObject(this);

        /// <summary>
        /// Virtual, so a derived payload can supply its own deserialization and copy.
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
