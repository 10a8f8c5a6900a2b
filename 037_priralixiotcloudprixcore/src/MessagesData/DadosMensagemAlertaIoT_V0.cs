/*
 * Alert payloads, converted to and from JSON with Newtonsoft.Json. GeraDadosSerializados writes
 * every public property. GeraObjeto works in the other direction: an instance cannot replace
 * itself, so it deserializes into a temporary object and copies each public property onto this one
 * by reflection. V1 extends V0 with alert mode and contact fields, and it overrides GeraObjeto so
 * the temporary object has the V1 type and the extra properties are copied too.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMensagemAlertaIoT_V0 : IDadosMessageIoT
    {
        /// <summary>
        /// The backing fields start empty rather than null, so an unset alert still serializes each
        /// of these keys with text.
        /// </summary>
        string _data = string.Empty;
        public string data { get { return _data; } set { _data = value; } }
        string _hora = string.Empty;
        public string hora { get { return _hora; } set { _hora = value; } }
        string _tipo = string.Empty;
        public string tipo { get { return _tipo; } set { _tipo = value; } }

        public DadosMensagemAlertaIoT_V0() { }

        public string GeraDadosSerializados() => JsonConvert.SerializeObject(this);


        public virtual void GeraObjeto(string mensagem)
        {
            // Malformed JSON throws from Newtonsoft; if the text deserializes to null,
            // msg.GetType() below throws NullReferenceException.
            DadosMensagemAlertaIoT_V0 msg = JsonConvert.DeserializeObject<DadosMensagemAlertaIoT_V0>(mensagem);

            PropertyInfo[] infosMsg = msg.GetType().GetProperties();
            PropertyInfo[] props = this.GetType().GetProperties();

            foreach (PropertyInfo info in infosMsg)
            {
                // Names match exactly. msg has this type or one of its bases, so a match is always
                // found; keys missing from the JSON overwrite the current value with the temporary
                // object's default.
                PropertyInfo propriedade = props.SingleOrDefault(prop => prop.Name.Equals(info.Name));

                propriedade.SetValue(this, info.GetValue(msg));
            }
        }
    }


    public class DadosMensagemAlertaIoT_V1 : DadosMensagemAlertaIoT_V0
    {
        global::cloud.zalvivik.comuns.Enums.EnumModoAlerta _modoAlerta;
        public global::cloud.zalvivik.comuns.Enums.EnumModoAlerta modoAlerta { get { return _modoAlerta; } set { _modoAlerta = value; } }
        string _emails = string.Empty;
        public string emails { get { return _emails; } set { _emails = value; } }
        string _dadosTelefones = string.Empty;
        public string dadosTelefones { get { return _dadosTelefones; } set { _dadosTelefones = value; } }
        string _dataAlertaTelefone = string.Empty;
        public string dataAlertaTelefone { get { return _dataAlertaTelefone; } set { _dataAlertaTelefone = value; } }
        /// <summary>
        /// The list starts non-null, but GeraObjeto replaces it with the list reference taken from
        /// the deserialized temporary object.
        /// </summary>
        List<string> _dadosPushNotification = new List<string>();
        public List<string> dadosPushNotification { get { return _dadosPushNotification; } set { _dadosPushNotification = value; } }

        public DadosMensagemAlertaIoT_V1() { }

        public override void GeraObjeto(string mensagem)
        {
            DadosMensagemAlertaIoT_V1 msg = JsonConvert.DeserializeObject<DadosMensagemAlertaIoT_V1>(mensagem);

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
