/*
 * Payload type for an MCA configuration message with no properties of its own;
 * GeraDadosSerializados yields an empty JSON object.
 */
using Newtonsoft.Json;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageConfiguracaoMCA_V0 : IDadosMessageIoT
    {
        public DadosMessageConfiguracaoMCA_V0() { }

        public string GeraDadosSerializados() => JsonConvert.SerializeObject(this);
    }
}
