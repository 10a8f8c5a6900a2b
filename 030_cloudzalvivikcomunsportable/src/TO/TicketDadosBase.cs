/*
 * Base ticket data: a long sequence number and the ticket text, shared by TicketDados.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class TicketDadosBase
    {
        private long ticketSequencial;
        private string ticket;
        #region 构造方法
        public TicketDadosBase() { }
        #endregion
        public long TicketSequencial { get => ticketSequencial; set => ticketSequencial = value; }
        public string Ticket { get => ticket; set => ticket = value; }
    }
}
