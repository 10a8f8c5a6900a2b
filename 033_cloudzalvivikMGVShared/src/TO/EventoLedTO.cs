using System;
using cloud.zalvivik.MGV.Shared.Enum;
using System.Runtime.Serialization;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// The class carries both Serializable and DataContract. DataContract serializers include only
    /// the members marked DataMember.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EventoLedTO : AbstractTO
    {
        /// <summary>
        /// Construtor vazio
        /// </summary>
        public EventoLedTO()
        {

        }

        /// <summary>
        /// Tipo do evento de LED.
        /// </summary>
        [DataMember]
        public EnumEventoLed EventoLed { get; set; }
        /// <summary>
        /// Cor de acordo com o evento de led.
        /// </summary>
        [DataMember]
        public string CorSelecionada { get; set; }

    }
}
