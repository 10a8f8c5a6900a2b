/*
 * Carries a generic message about a vehicle: sender, trailer and vehicle plates, ticket sequence,
 * equipment side and the control station operation ID. All members are direct field accessors, so
 * values arrive exactly as the sender set them.
 */
namespace Alnolor.Componentes.MCA
{
    public struct InfoMsgGenerica
    {
        private string remetente;
        private string placaCarreta;
        private string placaVeiculo;
        private string ticketSequencial;
        private LadoRetorno ladoEquipamento;
        private int sequencialOperacaoEstacaoControle;

        public string Remetente
        {
            get { return remetente; }
            set { remetente = value; }
        }

        public string PlacaCarreta
        {
            get { return placaCarreta; }
            set { placaCarreta = value; }
        }

        public string PlacaVeiculo
        {
            get { return placaVeiculo; }
            set { placaVeiculo = value; }
        }

        /// <summary>
        /// The ticket is text here, while InfoEvento keeps TicketSequencial as an int, so moving it
        /// between the two needs parsing or formatting.
        /// </summary>
        public string TicketSequencial
        {
            get { return ticketSequencial; }
            set { ticketSequencial = value; }
        }

        public LadoRetorno LadoEquipamento
        {
            get { return ladoEquipamento; }
            set { ladoEquipamento = value; }
        }

        public int SequencialOperacaoEstacaoControle
        {
            get { return sequencialOperacaoEstacaoControle; }
            set { sequencialOperacaoEstacaoControle = value; }
        }
    }
}
