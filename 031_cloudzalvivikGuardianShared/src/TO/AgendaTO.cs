/*
 * Serializable description of an agenda: a long SequencialCloud key, a Descricao text and an Ativa
 * flag. Each property only reads and writes its backing field.
 */
namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class AgendaTO
    {
        /// <summary>
        /// A long, matching the long Agenda that ParametrosConsultaVagasAgendamentoTO carries.
        /// </summary>
        private long sequencialCloudField;

        private string descricaoField;

        /// <summary>
        /// Defaults to false, so a new instance reads as inactive until Ativa is set.
        /// </summary>
        private bool ativaField;

        [System.Runtime.Serialization.DataMember()]
        public long SequencialCloud
        {
            get
            {
                return this.sequencialCloudField;
            }
            set
            {
                this.sequencialCloudField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string Descricao
        {
            get
            {
                return this.descricaoField;
            }
            set
            {
                this.descricaoField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public bool Ativa
        {
            get
            {
                return this.ativaField;
            }
            set
            {
                this.ativaField = value;
            }
        }
    }
}
