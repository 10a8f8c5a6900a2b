/*
 * Holds a device id string and a key string as an IDispositivo, with setters that store a value
 * only when it differs. Unlike its sibling classes, it does not derive from AbstractSerializavel.
 */
using cloud.zalvivik.comuns.Interfaces;

namespace cloud.zalvivik.comuns.Implementation
{
    public class Dispositivo : IDispositivo
    {
        public Dispositivo()
        {

        }

        /// <summary>
        /// Null until set. There is no format check.
        /// </summary>
        private string deviceId;
        public string DeviceId
        {
            get
            {
                return this.deviceId;
            }
            set
            {
                if (this.deviceId != value)
                {
                    this.deviceId = value;
                }
            }
        }

        private string primaryKey;
        public string PrimaryKey
        {
            get
            {
                return this.primaryKey;
            }
            set
            {
                if (this.primaryKey != value)
                {
                    this.primaryKey = value;
                }
            }
        }
    }
}
