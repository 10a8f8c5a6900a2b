/*
 * Holds a flat set of inventory, network and configuration fields, all declared as strings with
 * empty defaults, and exchanges them as JSON through Newtonsoft.Json. GeraObjeto parses text into
 * a temporary instance and copies every public property onto this one by reflection. It returns
 * success or failure with a message instead of throwing.
 */
using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageInventarioIoT_V1 : IDadosMessageIoT
    {
        #region Propriedades

        //Estes valores têm de ser sempre string, independente de poderem ser representados por objetos mais complexos
        public string idPai { get; set; } = string.Empty;
        public string empresa { get; set; } = string.Empty;
        public string linha { get; set; } = string.Empty;
        public string produto { get; set; } = string.Empty;
        public string grupo { get; set; } = string.Empty;
        public string nivel { get; set; } = string.Empty;
        public string endereco { get; set; } = string.Empty;
        public string versao { get; set; } = string.Empty;
        public string meio { get; set; } = string.Empty;
        public string cliente { get; set; } = string.Empty;
        public string unidade { get; set; } = string.Empty;
        public string departamento { get; set; } = string.Empty;
        public string ip { get; set; } = string.Empty;
        public string mascara { get; set; } = string.Empty;
        public string gateway { get; set; } = string.Empty;
        public string macAddress { get; set; } = string.Empty;
        public string tipoCriptoWifi { get; set; } = string.Empty;

        public string canal { get; set; } = string.Empty;
        public string ssid { get; set; } = string.Empty;

        public string idioma { get; set; } = string.Empty;
        public string exportacao { get; set; } = string.Empty;
        public string lote { get; set; } = string.Empty;
        public string porta_com { get; set; } = string.Empty;

        public string situacao { get; set; } = string.Empty;
        public string config { get; set; } = string.Empty;
        public string extensao { get; set; } = string.Empty;
        #endregion

        public DadosMessageInventarioIoT_V1() {}

        public string GeraDadosSerializados()
        {
            var respostaSerializada = JsonConvert.SerializeObject(this);
            return respostaSerializada;
        }

        /// <summary>
        /// The method returns true with 'erro' empty after a full copy. On any exception it returns
        /// false and puts the exception message in 'erro'. This method applies no length check, so
        /// any 'idPai' is accepted.
        /// </summary>
        public bool GeraObjeto(string mensagem, out string erro)
        {
            erro = string.Empty;
            var sucesso = false;

            try
            {
                var objetoTmp = JsonConvert.DeserializeObject<DadosMessageInventarioIoT_V1>(mensagem);
                var propriedadesOrigem = objetoTmp.GetType().GetProperties();
                var propriedadesDestino = GetType().GetProperties();

                foreach (var propriedadeOrigem in propriedadesOrigem)
                {
                    // Both property lists come from the same class, so each name has one match and
                    // SingleOrDefault does not throw. The '?.' skips a property only when no
                    // property of that name is found.
                    var propriedadeDestino = propriedadesDestino.SingleOrDefault(p => p.Name == propriedadeOrigem.Name);
                    propriedadeDestino?.SetValue(this, propriedadeOrigem.GetValue(objetoTmp));
                }
                // This line is reached only when the loop has finished without an exception. A
                // failure anywhere earlier jumps to the catch block, which keeps the result false.
                sucesso = true;
            }
            catch (Exception e)
            {
                erro = e.Message;
                sucesso = false;
            }

            return sucesso;
        }
    }
}
