/*
 * Links one emissor to one transportadora. Each side appears twice, by long sequential and by
 * string code, and the link has a Sequencial of its own.
 */
namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class EmissorTransportadoraTO
    {
        /// <summary>
        /// The link's own key, separate from the two sequentials it connects.
        /// </summary>
        private long sequencialField;

        /// <summary>
        /// Matches the long type of EmissorTO.Sequencial.
        /// </summary>
        private long emissorSequencialField;

        private long transportadoraSequencialField;

        /// <summary>
        /// The codes are stored next to the sequentials, not looked up from them, so the setters
        /// leave it to callers to keep each code and number pointing at the same record.
        /// </summary>
        private string emissorCodigoField;

        private string transportadoraCodigoField;

        [System.Runtime.Serialization.DataMember()]
        public long Sequencial
        {
            get
            {
                return this.sequencialField;
            }
            set
            {
                this.sequencialField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public long EmissorSequencial
        {
            get
            {
                return this.emissorSequencialField;
            }
            set
            {
                this.emissorSequencialField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public long TransportadoraSequencial
        {
            get
            {
                return this.transportadoraSequencialField;
            }
            set
            {
                this.transportadoraSequencialField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string EmissorCodigo
        {
            get
            {
                return this.emissorCodigoField;
            }
            set
            {
                this.emissorCodigoField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string TransportadoraCodigo
        {
            get
            {
                return this.transportadoraCodigoField;
            }
            set
            {
                this.transportadoraCodigoField = value;
            }
        }
    }
}
