/*
 * Pairs a device MAC address with a list of DadosMAPPubSubTO entries, each holding a subscription
 * id and a device id.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Collections.Concurrent;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class IdentificadorMAPPubSubTO
    {
        private List<DadosMAPPubSubTO> _DadosMAPPubSubTO;
        private string _macAddress;

        /// <summary>
        /// Starts as null until a list is assigned.
        /// </summary>
        public List<DadosMAPPubSubTO> DadosMAPPubSubTO { get => _DadosMAPPubSubTO; set => _DadosMAPPubSubTO = value; }
        /// <summary>
        /// MacAddress do dispositivo (MAP)
        /// </summary>
        public string MacAddress { get => _macAddress; set => _macAddress = value; }
    }
}
