/*
 * Manufacturing-report payload: the date, time, product, serial number, MAC address, software
 * version, execution time and the result of each hardware test, all held as strings.
 * GeraDadosSerializados writes it as JSON. GeraObjeto reads JSON back by deserializing into a
 * temporary object and copying every public property onto this instance. Instead of throwing, it
 * reports failure through its return value and an error message.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Reflection;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMensagemRelatorioManufatura_V0 : IDadosMessageIoT
    {
        public DadosMensagemRelatorioManufatura_V0() { }

        public string GeraDadosSerializados() => JsonConvert.SerializeObject(this);

        string _data;
        public string data { get { return _data; } set { _data = value; } }
        string _hora;
        public string hora { get { return _hora; } set { _hora = value; } }
        string _produto;
        public string produto { get { return _produto; } set { _produto = value; } }
        string _numeroSerie;
        /// <summary>
        /// The property name begins with a capital N, so it serializes under the key NumeroSerie.
        /// </summary>
        public string NumeroSerie { get { return _numeroSerie; } set { _numeroSerie = value; } }
        string _macAddress;
        public string macAddress { get { return _macAddress; } set { _macAddress = value; } }
        string _versaoSW;
        public string versaoSW { get { return _versaoSW; } set { _versaoSW = value; } }
        string _tempoExecucao;
        /// <summary>
        /// Maps this property to the JSON key "tempoExecucao (ms)" in both directions; incoming
        /// JSON that uses a plain tempoExecucao key is not bound to it.
        /// </summary>
        [JsonProperty("tempoExecucao (ms)")]
        public string tempoExecucao { get { return _tempoExecucao; } set { _tempoExecucao = value; } }
        string _TesteGAP;
        public string TesteGAP { get { return _TesteGAP; } set { _TesteGAP = value; } }
        string _TesteEthernet;
        public string TesteEthernet { get { return _TesteEthernet; } set { _TesteEthernet = value; } }
        string _TesteWlan;
        public string TesteWlan { get { return _TesteWlan; } set { _TesteWlan = value; } }
        string _TesteCarga;
        public string TesteCarga { get { return _TesteCarga; } set { _TesteCarga = value; } }
        string _TesteImpressao;
        public string TesteImpressao { get { return _TesteImpressao; } set { _TesteImpressao = value; } }
        string _TesteTeclado;
        public string TesteTeclado { get { return _TesteTeclado; } set { _TesteTeclado = value; } }

        /// <summary>
        /// Unlike the single-argument GeraObjeto of the other payloads, this returns true on
        /// success with erro empty. On any exception from parsing or copying it returns false and
        /// puts the exception message in erro; properties copied before the failure keep their new
        /// values.
        /// </summary>
        public bool GeraObjeto(string mensagem, out string erro)
        {
            bool ret = false;
            erro = string.Empty;

            try
            {
                var msg = JsonConvert.DeserializeObject<DadosMensagemRelatorioManufatura_V0>(mensagem);

                PropertyInfo[] infosMsg = msg.GetType().GetProperties();
                PropertyInfo[] props = this.GetType().GetProperties();

                foreach (PropertyInfo info in infosMsg)
                {
                    PropertyInfo propriedade = props.SingleOrDefault(prop => prop.Name.Equals(info.Name));

                    propriedade.SetValue(this, info.GetValue(msg));
                }

                // Reached only when deserialization and every property copy have succeeded.
                ret = true;
            }
            catch (Exception ex)
            {
                erro = ex.Message;

                ret = false;
            }



            return ret;
        }

    }
}
