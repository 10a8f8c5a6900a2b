using System;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;
using Newtonsoft.Json;
using System.Reflection;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    /// <summary>
    /// Ticket message. The ticket content is carried untyped under "dados".
    /// </summary>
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

        /// <summary>
        /// Copies the parsed properties onto this instance by name. Errors from parsing or from a
        /// null parse result are not caught here.
        /// </summary>
        public void GeraObjeto(string mensagem)
        {
            var validacao = JsonConvert.DeserializeObject<DadosMessageTicket_V0>(mensagem);
            PropertyInfo[] properties1 = validacao.GetType().GetProperties();
            PropertyInfo[] propertiesThis = this.GetType().GetProperties();

            foreach (PropertyInfo Property1 in properties1)
                propertiesThis.SingleOrDefault((Func<PropertyInfo, bool>)(j => j.Name == Property1.Name)).SetValue(this, Property1.GetValue(validacao));
        }

        #endregion
        #region PROPRIEDADES

        public object dados { get => _dados; set => _dados = value; }

        #endregion
    }
}
