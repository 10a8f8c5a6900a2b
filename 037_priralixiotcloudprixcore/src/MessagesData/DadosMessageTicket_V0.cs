/*
 * Wraps any payload in a single dados property for JSON with Newtonsoft. Serialization writes
 * {"dados": ...}. GeraObjeto parses a message into a temporary instance and copies the property
 * onto this one by reflection.
 */
using System;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;
using Newtonsoft.Json;
using System.Reflection;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageTicket_V0 : IDadosMessageIoT
    {
        #region ATRIBUTOS
        
        private object _dados;

        #endregion
        #region CONSTRUTORES

        public DadosMessageTicket_V0()
        { }

        #endregion
        #region METODOS

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            // Nothing is caught here. Malformed text throws to the caller, and a message without a
            // JSON value returns null, which then fails on GetType.
            var validacao = JsonConvert.DeserializeObject<DadosMessageTicket_V0>(mensagem);
            PropertyInfo[] propertiesValidacao = validacao.GetType().GetProperties();
            PropertyInfo[] propertiesThis = this.GetType().GetProperties();

            foreach (PropertyInfo propriedade in propertiesValidacao)
                propertiesThis.SingleOrDefault(j => j.Name == propriedade.Name).SetValue(this, propriedade.GetValue(validacao));
        }

        #endregion
        #region PROPRIEDADES

        public object dados { get => _dados; set => _dados = value; }

        #endregion
    }
}
