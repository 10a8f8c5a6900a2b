/*
 * Data-contract wrapper whose only serialized member is a list of EventoLedTO. EventosLed is null
 * until assigned, and DescricaoTO is ignored and returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable]
    [DataContract]
    public class ParametrosFitaLedTO : AbstractTO
    {
        [IgnoreDataMember]
        public override string DescricaoTO => string.Empty;

        [DataMember]
        public List<EventoLedTO> EventosLed { get; set; }
    }
}
