/*
 * Pairs an event value with its sender and a ticket sequence in a mutable struct; a default
 * instance has a null sender, the zero enum value and ticket 0.
 */
namespace Alnolor.Componentes.MCA
{
    public struct InfoEvento
    {
        private string remetente;
        private EventosMCA evento;
        private int ticketSequencial;

        public string Remetente
        {
            get { return remetente; }
            set { remetente = value; }
        }
         
        public EventosMCA Evento
        {
            get { return evento; }
            set { evento = value; }
        }

        public int TicketSequencial
        {
            get { return ticketSequencial; }
            set { ticketSequencial = value; }
        }
    }
}
