/*
 * Bundles several ScanAndGoVerificaComandoTO checks with one MAC address into a single request
 * object.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoVerificaComandosTO
    {
        private List<ScanAndGoVerificaComandoTO> _verificacoes;
        private string _enderecoMac;

        public ScanAndGoVerificaComandosTO()
        {
        }

        public List<ScanAndGoVerificaComandoTO> Verificacoes
        {
            get { return _verificacoes; }
            set { _verificacoes = value; }
        }

        /// <summary>
        /// Json.NET reads and writes this property under the key "mac"; Verificacoes keeps its own
        /// name and stays null until assigned.
        /// </summary>
        [JsonProperty("mac")]
        public string EnderecoMac
        {
            get { return _enderecoMac; }
            set { _enderecoMac = value; }
        }
    }
}
