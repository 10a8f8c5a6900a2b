/*
 * Serializable message holding a device ID, a shared key and JSON payload text.
 */
using System;

namespace talnevan.lmp.comuns.TOs
{
    [Serializable]
    public class IoTMsg
    {
        public string DeviceId { get; set; }
        public string SharedKey { get; set; }
        public string MensagemJson { get; set; }
       
    }
}
