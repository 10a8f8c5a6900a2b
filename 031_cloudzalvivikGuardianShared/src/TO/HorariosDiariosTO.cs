/*
 * One scheduled entry inside an agenda day. Every member is a string: time, vehicle plate, flow,
 * emissor, carrier, driver and item. These are display values, not keys, and no setter validates
 * or formats them, so each stays null until a caller fills it.
 */
namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class HorariosDiariosTO
    {
        /// <summary>
        /// Hora is text rather than a DateTime or TimeSpan, so no ordering or range check applies
        /// to it.
        /// </summary>
        private string horaField;

        private string placaVeiculoField;

        private string fluxoField;

        /// <summary>
        /// Emissor and Transportadora hold plain strings here, unlike the long and code pair that
        /// EmissorTransportadoraTO uses, so nothing in this class connects them to those records.
        /// </summary>
        private string emissorField;

        private string transportadoraField;

        /// <summary>
        /// The same DataMember pattern applies to Motorista and Item as to the other five members.
        /// </summary>
        private string motoristaField;

        private string itemField;

        [System.Runtime.Serialization.DataMember()]
        public string Hora
        {
            get
            {
                return this.horaField;
            }
            set
            {
                this.horaField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string PlacaVeiculo
        {
            get
            {
                return this.placaVeiculoField;
            }
            set
            {
                this.placaVeiculoField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string Fluxo
        {
            get
            {
                return this.fluxoField;
            }
            set
            {
                this.fluxoField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string Emissor
        {
            get
            {
                return this.emissorField;
            }
            set
            {
                this.emissorField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string Transportadora
        {
            get
            {
                return this.transportadoraField;
            }
            set
            {
                this.transportadoraField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string Motorista
        {
            get
            {
                return this.motoristaField;
            }
            set
            {
                this.motoristaField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }
}
