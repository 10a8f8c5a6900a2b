/*
 * Serializable message holder: device id, shared key and a JSON payload string.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    public class IoTTO
    {
        public string DeviceId { get; set; }
        public string SharedKey { get; set; }
        public string MensagemJson { get; set; }
        
    }
}
