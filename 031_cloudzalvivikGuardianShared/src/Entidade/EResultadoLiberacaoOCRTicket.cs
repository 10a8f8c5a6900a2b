/*
 * Release result for an OCR ticket. It carries the ticket's sequence number, state, code, the
 * vehicle and trailer plates, and a dictionary of per-key result texts.
 */
using cloud.zalvivik.comuns;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EResultadoLiberacaoOCRTicket : EBase
    {

        public EResultadoLiberacaoOCRTicket()
        {

        }

        [DataMember]
        public long TicketSequencial { get; set; }
        [DataMember]
        public int TicketEstado { get; set; }
        [DataMember]
        public DateTime Data { get; set; }
        /// <summary>
        /// Starts null, so a dictionary must be assigned before entries are added.
        /// </summary>
        [DataMember]
        public Dictionary<int, string> ResultadoLiberacao { get; set; }
        [DataMember]
        public string EmailUsuarioCloud { get; set; }
        /// <summary>
        /// Declared as long here, while ERequisicaoAPIRestStatus holds its TicketCodigo as a
        /// string.
        /// </summary>
        [DataMember]
        public long TicketCodigo { get; set; }
        [DataMember]
        public string PlacaCarreta { get; set; }
        [DataMember]
        public string PlacaVeiculo { get; set; }
        [DataMember]
        public string Identificador { get; set; }
    }



}
