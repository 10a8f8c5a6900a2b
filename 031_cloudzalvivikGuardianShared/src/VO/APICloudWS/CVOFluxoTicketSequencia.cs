/*
 * Describes one numbered step of a ticket flow and the station operations attached to it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOFluxoTicketSequencia
    {
        [DataMember]
        public string Codigo { get; set; }

        /// <summary>
        /// A flag marking whether this step is a new record.
        /// </summary>
        [DataMember]
        public bool NovoRegistro { get; set; }

        [DataMember]
        public int SequenciaFluxo { get; set; }

        /// <summary>
        /// Null unless assigned, since no initializer is present.
        /// </summary>
        [DataMember]
        public List<CVOFluxoTicketOperacaoEstacaoControle> ListaFluxoTicketOperacaoEstacaoControle { get; set; }
    }
}
