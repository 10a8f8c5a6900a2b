/*
 * Wraps an arbitrary payload in a single dados property for JSON transport with Newtonsoft.
 * GeraDadosSerializados writes it as {"dados": ...}. GeraObjeto parses a message of that shape and
 * copies the result onto this instance by reflection.
 */
using System;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;
using Newtonsoft.Json;
using System.Reflection;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageSolicitacaoColeta_V0 : IDadosMessageIoT
    {
        #region ATRIBUTOS

        private object _dados;

        #endregion
        #region CONSTRUTORES

        public DadosMessageSolicitacaoColeta_V0()
        { }

        #endregion
        #region METODOS

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            // There is no try/catch here. Malformed JSON throws to the caller, and input with no
            // JSON value gives null, which then fails on GetType.
            var validacao = JsonConvert.DeserializeObject<DadosMessageSolicitacaoColeta_V0>(mensagem);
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
