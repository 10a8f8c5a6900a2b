/*
 * Carries one detail row of a ticket-operation error, linked to its parent by a long sequence
 * number.
 */
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOErrosOperacoesTicketDetalhe
    {
        [DataMember]
        public string Codigo { get; set; }

        [DataMember]
        public int TipoDetalhe { get; set; }

        [DataMember]
        public string ConteudoDetalhe { get; set; }

        [DataMember]
        public long SequencialErrosOperacaoTicket { get; set; }
    }
}
