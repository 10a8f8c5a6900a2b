/*
 * Describes a document tied to a ticket: ticket number, origin weight as a decimal, date, state
 * and compartment codes, an optional tolerance and a flag for whether weighing was done.
 */
using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EDocumentoTicket : EBase
    {
        #region Construtores

        #endregion

        #region Propriedades

        [DataMember]
        public int Ticket { get; set; }

        [DataMember]
        public decimal PesoOrigem { get; set; }

        [DataMember]
        public DateTime Data { get; set; }

        [DataMember]
        public int Estado { get; set; }

        [DataMember]
        public int Compartimento { get; set; }

        /// <summary>
        /// Nullable, so a document may carry no tolerance at all.
        /// </summary>
        [DataMember]
        public double? Tolerancia { get; set; }

        [DataMember]
        public bool PesagemRealizada { get; set; }

        [DataMember]
        public string codigoDocumento { get; set; }

        #endregion
    }
}
