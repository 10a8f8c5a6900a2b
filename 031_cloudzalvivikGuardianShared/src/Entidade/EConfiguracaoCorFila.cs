/*
 * Maps a queue state and a ticket state, each held as a number with its own description text, to a
 * color code for the queue named by SequencialCadastroFila.
 */
namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EConfiguracaoCorFila : EBase
    {
        private int sequencialCadastroFila;
        /// <summary>
        /// Each numeric state and its description are separate fields, and nothing here looks one
        /// up from the other.
        /// </summary>
        private int estadoFila;
        private string estadoFilaDescricao;
        private int estadoTicket;
        private string estadoTicketDescricao;
        /// <summary>
        /// CorFila is a bare int, and this class does not fix how it encodes a color.
        /// </summary>
        private int corFila;

        public EConfiguracaoCorFila() { }

        [System.Runtime.Serialization.DataMember]
        public int SequencialCadastroFila { get => sequencialCadastroFila; set => sequencialCadastroFila = value; }
        [System.Runtime.Serialization.DataMember]
        public int EstadoFila { get => estadoFila; set => estadoFila = value; }
        [System.Runtime.Serialization.DataMember]
        public string EstadoFilaDescricao { get => estadoFilaDescricao; set => estadoFilaDescricao = value; }
        [System.Runtime.Serialization.DataMember]
        public int EstadoTicket { get => estadoTicket; set => estadoTicket = value; }
        [System.Runtime.Serialization.DataMember]
        public string EstadoTicketDescricao { get => estadoTicketDescricao; set => estadoTicketDescricao = value; }
        [System.Runtime.Serialization.DataMember]
        public int CorFila { get => corFila; set => corFila = value; }
    }
}
