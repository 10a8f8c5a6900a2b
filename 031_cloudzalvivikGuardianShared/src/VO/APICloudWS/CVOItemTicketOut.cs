using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    /// <summary>
    /// Classe utilizada para transportar informações de item de transferência com a estrutura apenas para dados de retorno da API.
    /// </summary>
    public class CVOItemTicketOut
    {
        /// <summary>
        /// Output-only shape returned by the API; it carries no validation attributes, so values
        /// are passed through as stored. Estado is a plain int, so a missing state reads as 0
        /// rather than null. Data is a non-nullable DateTime and defaults to DateTime.MinValue when
        /// never set. SequencialLot is a string although SequencialItm is an int.
        /// </summary>
        public CVOItemTicketOut()
        {
        }

        /// <summary>
        /// Código do Ticket.
        /// </summary>
        [DataMember]
        public string Codigo { get; set; }

        /// <summary>
        /// Número indicativo da ordem do Item na composição do Ticket.
        /// </summary>
        [DataMember]
        public int SequencialItm { get; set; }

        /// <summary>
        /// Código do Item.
        /// </summary>
        [DataMember]
        public string CodigoItm { get; set; }

        /// <summary>
        /// Estado atual do item.
        /// Em fluxo = 1232, Finalizado = 1240
        /// </summary>
        [DataMember]
        public int Estado { get; set; }

        /// <summary>
        /// Data/hora da última alteração do item.
        /// </summary>
        [DataMember]
        public DateTime Data { get; set; }

        /// <summary>
        /// Sequencial do Ticket Itm no Local onde foi gerado.
        /// </summary>
        [DataMember]
        public string SequencialLot { get; set; }
    }

}
