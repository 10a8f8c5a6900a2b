/*
 * Links an operation at a control station to a step in a ticket flow. The operation and the
 * station are each given by a code, and a Tipo integer is included.
 */
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOFluxoTicketOperacaoEstacaoControle
    {
        [DataMember]
        public string Codigo { get; set; }

        [DataMember]
        public int Tipo { get; set; }

        [DataMember]
        public string CodigoOperacaoEstacaoControle { get; set; }

        /// <summary>
        /// Code of the owning CVOFluxoTicketSequencia entry.
        /// </summary>
        [DataMember]
        public string CodigoFluxoTicketSequencia { get; set; }

        [DataMember]
        public string OperacaoCodigo { get; set; }

        [DataMember]
        public string EstacaoControleCodigo { get; set; }
    }
}
