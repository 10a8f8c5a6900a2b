/*
 * Serializable holder pairing a device id and shared key with an untyped message object.
 */
using System;

namespace Alnolor.Componentes.IndicadorIoT
{
    [Serializable]
    public class IoTMsg
    {
        public IoTMsg()
        {
        }

        public string DeviceId { get; set; }
        public string SharedKey { get; set; }
        public object msgJson { get; set; }
    }
}
