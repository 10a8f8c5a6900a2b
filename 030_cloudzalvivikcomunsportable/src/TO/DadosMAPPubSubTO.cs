using Newtonsoft.Json;
using System.Collections.Concurrent;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Pairs a subscription with a device id for publish/subscribe routing.
    /// </summary>
    public class DadosMAPPubSubTO
    {
        private int _idAssinatura;
        private string _deviceID;

        /// <summary>
        /// Id da assinatura de um MAP informado pelo aplicativo
        /// </summary>
        public int IdAssinatura { get => _idAssinatura; set => _idAssinatura = value; }
        /// <summary>
        /// Id de um dispositivo (MAP) informado pelo aplicativo
        /// </summary>
        public string DeviceID { get => _deviceID; set => _deviceID = value; }
    }
}
