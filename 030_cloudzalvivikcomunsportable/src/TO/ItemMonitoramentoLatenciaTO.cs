/*
 * Holds the settings of a latency monitoring item, read and written through Newtonsoft.Json
 * property names. These settings sit on top of the fields inherited from
 * ItemMonitoramentoRetornoParametrosTO.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO 
{
    public class ItemMonitoramentoLatenciaTO : ItemMonitoramentoRetornoParametrosTO
    {
        private int _assinatura;
        private string _nomeAssinatura;
        private int _tamanho;
        /// <summary>
        /// Starts at 30. Newtonsoft.Json builds the object with the empty constructor, so if the
        /// payload lacks frequenciaEnvioMensagens the value stays 30 rather than 0.
        /// </summary>
        private int _frequenciaEnvioMensagens = 30;
        private int _quantidadeEnviosCalculoMedia;

        public ItemMonitoramentoLatenciaTO()
        {
        }

        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura { get => _assinatura; set => _assinatura = value; }
        [JsonProperty(PropertyName = "nomeAssinatura")]
        public string NomeAssinatura { get => _nomeAssinatura; set => _nomeAssinatura = value; }
        [JsonProperty(PropertyName = "tamanho")]
        public int Tamanho { get => _tamanho; set => _tamanho = value; }
        /// <summary>
        /// The C# name FrequenciaEnvio differs from the JSON key frequenciaEnvioMensagens, so
        /// renaming the property does not change the wire format.
        /// </summary>
        [JsonProperty(PropertyName = "frequenciaEnvioMensagens")]
        public int FrequenciaEnvio { get => _frequenciaEnvioMensagens; set => _frequenciaEnvioMensagens = value; }
        [JsonProperty(PropertyName = "quantidadeEnviosCalculoMedia")]
        public int QuantidadeEnviosCalculoMedia { get => _quantidadeEnviosCalculoMedia; set => _quantidadeEnviosCalculoMedia = value; }
    }
}
