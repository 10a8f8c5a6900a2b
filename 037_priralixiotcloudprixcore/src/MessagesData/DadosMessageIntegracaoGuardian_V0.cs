/*
 * Carries the payload 'dados' as a string and converts the instance to and from JSON with
 * Newtonsoft.Json. GeraObjeto parses into a temporary instance and copies its properties here by
 * reflection. It reports the outcome through its return value and the out parameter instead of
 * throwing.
 */
using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageIntegracaoGuardian_V0 : IDadosMessageIoT
    {
        #region Propriedades

        public string dados { get; set; } = string.Empty;
        #endregion
        public DadosMessageIntegracaoGuardian_V0() {}

        public string GeraDadosSerializados()
        {
            var respostaSerializada = JsonConvert.SerializeObject(this);
            return respostaSerializada;
        }

        /// <summary>
        /// Returns true with 'erro' empty on success. Any exception from parsing or copying is
        /// caught, its message goes to 'erro', and false is returned. A parse failure occurs before
        /// the copy loop, so this instance keeps its old 'dados' in that case.
        /// </summary>
        public bool GeraObjeto(string mensagem, out string erro)
        {
            erro = string.Empty;
            var sucesso = false;
            try
            {
                var objetoTmp = JsonConvert.DeserializeObject<DadosMessageIntegracaoGuardian_V0>(mensagem);
                var propriedadesOrigem = objetoTmp.GetType().GetProperties();
                var propriedadesDestino = GetType().GetProperties();

                foreach (var propriedadeOrigem in propriedadesOrigem)
                {
                    var propriedadeDestino = propriedadesDestino.SingleOrDefault(p => p.Name == propriedadeOrigem.Name);
                    propriedadeDestino?.SetValue(this, propriedadeOrigem.GetValue(objetoTmp));
                }
                // Set only after every property has been copied, so a true result means the whole
                // transfer finished.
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
