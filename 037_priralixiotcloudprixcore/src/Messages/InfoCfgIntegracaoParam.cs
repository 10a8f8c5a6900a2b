/*
 * Serializable holder that pairs a key and a device id with proxy settings for an integration,
 * with no behavior of its own.
 */
using cloud.zalvivik.comuns.portable.TO;
using System;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable]
    public class InfoCfgIntegracaoParam
    {
        public InfoCfgIntegracaoParam()
        {
        }

        public string Chave { get; set; }

        public string DeviceId { get; set; }

        public ProxySettingsTO proxySettings { get; set; }
    }
}
