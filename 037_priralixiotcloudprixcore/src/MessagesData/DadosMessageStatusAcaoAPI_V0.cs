/*
 * Pairs an untyped dados payload with an integer tipoAPI and converts both to and from JSON with
 * Newtonsoft. GeraObjeto parses a message into a temporary instance and copies its properties onto
 * this one by reflection, without catching any exception.
 */
using System;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;
using Newtonsoft.Json;
using System.Reflection;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageStatusAcaoAPI_V0 : IDadosMessageIoT
    {
        #region ATRIBUTOS

        private object _dados;

        private int _tipoAPI;

        #endregion
        #region CONSTRUTORES

        public DadosMessageStatusAcaoAPI_V0()
        { }

        #endregion
        #region METODOS

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// The method is virtual and uses this.GetType(), so in a subclass the lookup searches the
        /// subclass's properties. Even so, only dados and tipoAPI are parsed and copied, and a
        /// missing "tipoAPI" key sets the value to 0.
        /// </summary>
        public virtual void GeraObjeto(string mensagem)
        {
            var validacao = JsonConvert.DeserializeObject<DadosMessageStatusAcaoAPI_V0>(mensagem);
            PropertyInfo[] propertiesValidacao = validacao.GetType().GetProperties();
            PropertyInfo[] propertiesThis = this.GetType().GetProperties();

            foreach (PropertyInfo propriedade in propertiesValidacao)
                propertiesThis.SingleOrDefault(j => j.Name == propriedade.Name).SetValue(this, propriedade.GetValue(validacao));
        }

        #endregion
        #region PROPRIEDADES

        public object dados { get => _dados; set => _dados = value; }
        public int tipoAPI { get => _tipoAPI; set => _tipoAPI = value; }

        #endregion
    }
}
