/*
 * Wraps any payload in a single dados property and moves it through JSON with Newtonsoft.
 * GeraDadosSerializados emits {"dados": ...}. GeraObjeto deserializes a message of that form into
 * a temporary instance and copies its one property here by reflection.
 */
using System;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;
using Newtonsoft.Json;
using System.Reflection;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageSolicitacaoConfiguracoesNuvemGuardian_V0 : IDadosMessageIoT
    {
        #region ATRIBUTOS

        private object _dados;

        #endregion
        #region CONSTRUTORES

        public DadosMessageSolicitacaoConfiguracoesNuvemGuardian_V0()
        { }

        #endregion
        #region METODOS

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            // Exceptions are not caught: invalid JSON throws from this call, and an empty message
            // produces null, which fails on the next line.
            var validacao = JsonConvert.DeserializeObject<DadosMessageSolicitacaoConfiguracoesNuvemGuardian_V0>(mensagem);
            PropertyInfo[] propertiesValidacao = validacao.GetType().GetProperties();
            PropertyInfo[] propertiesThis = this.GetType().GetProperties();

            foreach (PropertyInfo propriedade in propertiesValidacao)
                propertiesThis.SingleOrDefault(j => j.Name == propriedade.Name).SetValue(this, propriedade.GetValue(validacao));
        }

        #endregion
        #region PROPRIEDADES

        /// <summary>
        /// Typed as object, so a nested JSON object or array arrives as a Newtonsoft JToken rather
        /// than as a specific class.
        /// </summary>
        public object dados { get => _dados; set => _dados = value; }

        #endregion
    }
}
