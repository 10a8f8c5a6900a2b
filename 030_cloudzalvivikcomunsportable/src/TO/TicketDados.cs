/*
 * Weighing ticket that adds a date and a subscription id to the sequence number and ticket text
 * inherited from TicketDadosBase.
 */
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class TicketDados : TicketDadosBase
    {

        private DateTime data;
        private int idPesagemAssinatura;
        public TicketDados() { }
        public DateTime Data { get => data; set => data = value; }
        public int Assinatura { get => idPesagemAssinatura; set => idPesagemAssinatura = value; }
    }
}
