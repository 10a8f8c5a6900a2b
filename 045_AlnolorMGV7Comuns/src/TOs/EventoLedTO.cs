/*
 * Data-contract pair of a LED event and the colour chosen for it, kept as a string.
 */
using System;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public class EventoLedTO
    {
        [DataMember]
        public EnumEventoLed EventoLed { get; set; }

        [DataMember]
        public string CorSelecionada { get; set; }
    }
}
