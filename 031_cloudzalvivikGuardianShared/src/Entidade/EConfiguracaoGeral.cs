/*
 * Carries three global switches: requiring justification for ticket maintenance actions, checking
 * registrations, and checking the emitter against the carrier. Each reads false until set.
 */
namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    [System.Runtime.Serialization.DataContract]
    public class EConfiguracaoGeral : EBase
    {
        private bool justificarAcoesManutencaoTicket;
        private bool consistirCadastros;
        private bool consistirEmissorTransportadora;

        public EConfiguracaoGeral() { }

        [System.Runtime.Serialization.DataMember]
        public bool JustificarAcoesManutencaoTicket { get => justificarAcoesManutencaoTicket; set => justificarAcoesManutencaoTicket = value; }
        [System.Runtime.Serialization.DataMember]
        public bool ConsistirCadastros { get => consistirCadastros; set => consistirCadastros = value; }
        [System.Runtime.Serialization.DataMember]
        public bool ConsistirEmissorTransportadora { get => consistirEmissorTransportadora; set => consistirEmissorTransportadora = value; }
    }
}
