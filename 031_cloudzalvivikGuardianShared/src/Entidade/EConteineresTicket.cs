/*
 * Records one container number tied to a ticket by TicketSequencial, with a description and a
 * date.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EConteineresTicket : EBase
    {
        /// <summary>
        /// Descricao is overridden to use this private field, so EBase's own descricao goes unused
        /// for this type, and reads through EBase still return this value.
        /// </summary>
        private string descricao;
        private string conteiner;
        private DateTime data;
        private int ticketSequencial;


        public EConteineresTicket() { }

        [System.Runtime.Serialization.DataMember]
        public override string Descricao { get => descricao; set => descricao = value; }
        [System.Runtime.Serialization.DataMember]
        public string Conteiner { get => conteiner; set => conteiner = value; }
        [System.Runtime.Serialization.DataMember]
        public DateTime Data { get => data; set => data = value; }
        [System.Runtime.Serialization.DataMember]
        public int TicketSequencial { get => ticketSequencial; set => ticketSequencial = value; }
    }
}
