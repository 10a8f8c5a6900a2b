using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Links a ticket to one flow and the control station it is at, with Sequencia ordering the
    /// flows that the same ticket uses.
    /// </summary>
    public class EFluxoTicket
    {
        /// <summary>
        /// TicketSequencial is int here but Int64 in EFilaVeiculo and EFormatoMensagemDetalhe, so
        /// ticket numbers above Int32.MaxValue do not fit this class.
        /// </summary>
        int _fluxoSequencial, _estacaoControleSequencial, _ticketSequencial, _sequencia, _estado;
        /// <summary>
        /// Nullable, so a ticket flow can exist before any ticket operation is linked to it. Null
        /// means no operation yet, which is not the same as 0.
        /// </summary>
        int? _operacaoTicketSequencial;
        /// <summary>
        /// Separate from OperacaoEstacaoControleSequencial and not kept in step with it, so the key
        /// and the loaded object can disagree.
        /// </summary>
        EOperacaoEstacaoControle _OperacaoEstacaoControle;

        /// <summary>
        /// Inicializa a Classe.
        /// </summary>
        public EFluxoTicket()
            : base()
        {
        }
        /// <summary>
        /// Indica o código do fluxo relacionado ao ticket.
        /// </summary>
        [DataMember]
        public int FluxoSequencial
        {
            get { return _fluxoSequencial; }
            set { _fluxoSequencial = value; }
        }
        /// <summary>
        /// Indica o código da operação/estação de controle relacionado ao ticket.
        /// </summary>
        [DataMember]
        public int OperacaoEstacaoControleSequencial
        {
            get { return _estacaoControleSequencial; }
            set { _estacaoControleSequencial = value; }
        }
        /// <summary>
        /// Indica o código do ticket relacionado ao fluxo.
        /// </summary>
        [DataMember]
        public int TicketSequencial
        {
            get { return _ticketSequencial; }
            set { _ticketSequencial = value; }
        }
        /// <summary>
        /// Indica a operação do ticket relacionada a esse fluxo. Sendo recebimento, expedição ou transbordo.
        /// </summary>
        [DataMember]
        public int? OperacaoTicketSequencial
        {
            get { return _operacaoTicketSequencial; }
            set { _operacaoTicketSequencial = value; }
        }
        /// <summary>
        /// Indica a sequencia desse fluxo em relação aos outros fluxos utilizados pelo ticket.
        /// </summary>
        [DataMember]
        public int Sequencia
        {
            get { return _sequencia; }
            set { _sequencia = value; }
        }
        /// <summary>
        /// Estado do ticket dentro da operação/estação de controle atual.
        /// </summary>
        [DataMember]
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        /// <summary>
        /// Dados da operação/estação de controle atual que o ticket está localizado.
        /// </summary>
        [DataMember]
        public EOperacaoEstacaoControle OperacaoEstacaoControle
        {
            get { return _OperacaoEstacaoControle; }
            set { _OperacaoEstacaoControle = value; }
        }
    }
}
