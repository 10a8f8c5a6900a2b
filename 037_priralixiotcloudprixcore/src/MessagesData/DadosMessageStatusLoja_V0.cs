/*
 * Carries a single EstadoBalancas string that itself holds JSON. GeraObjeto copies a parsed
 * message onto this instance and reports success only when that string is present. RetornaEstados
 * then parses the same string a second time into an EstadoBalancaTO array.
 */
using System;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;
using Newtonsoft.Json;
using System.Reflection;
using priralix.iot.cloud.prix.core.TOs;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageStatusLoja_V0 : IDadosMessageIoT
    {
        #region ATRIBUTOS

        private string _estadoBalancas;

        #endregion
        #region CONSTRUTORES

        public DadosMessageStatusLoja_V0()
        { }

        #endregion
        #region METODOS

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public bool GeraObjeto(string mensagem, out string erro)
        {
            // Starts as true, so only the empty-string check or an exception can turn it false.
            bool retorno = true;
            erro = string.Empty;

            try
            {
                var validacao = JsonConvert.DeserializeObject<DadosMessageStatusLoja_V0>(mensagem);
                PropertyInfo[] propertiesValidacao = validacao.GetType().GetProperties();
                PropertyInfo[] propertiesThis = this.GetType().GetProperties();

                foreach (PropertyInfo propriedade in propertiesValidacao)
                    propertiesThis.SingleOrDefault(j => j.Name == propriedade.Name).SetValue(this, propriedade.GetValue(validacao));

                // The copy has already happened, so a false result still leaves EstadoBalancas
                // null or empty on this object. erro stays empty in this case, which tells it
                // apart from a parse failure.
                if (string.IsNullOrEmpty(validacao.EstadoBalancas))
                {
                    retorno = false;
                }
            }
            catch (Exception ex)
            {
                erro = ex.Message;
                retorno = false;
            }
            return retorno;
        }
        #endregion
        #region PROPRIEDADES

        public string EstadoBalancas { get => _estadoBalancas; set => _estadoBalancas = value; }

        public EstadoBalancaTO[] RetornaEstados()
        {
            // Parses the stored text as a JSON array. A null EstadoBalancas makes Newtonsoft throw
            // ArgumentNullException, and malformed content throws a JSON exception.
            return JsonConvert.DeserializeObject<EstadoBalancaTO[]>(EstadoBalancas);
        }
        #endregion
    }
}
