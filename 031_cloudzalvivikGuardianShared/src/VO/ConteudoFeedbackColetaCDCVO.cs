/*
 * Feedback payload for a CDC collection: the ECDCColeta record, the action to apply and, when
 * needed, the ticket sequence to link.
 */
using cloud.zalvivik.Guardian.Shared.Entidade;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class ConteudoFeedbackColetaCDCVO : ConteudoFeedbackGuardian
    {
        ECDCColeta _coleta;
        /// <summary>
        /// Plain int rather than an enum, so values other than 0 and 1 are not rejected here.
        /// </summary>
        int _acaoColeta;
        long _ticketSequencialAssociar;

        public ECDCColeta Coleta { get => _coleta; set => _coleta = value; }

        /// <summary>
        /// 0: salvar
        /// 1: cancelar
        /// </summary>
        public int AcaoColeta { get => _acaoColeta; set => _acaoColeta = value; }

        /// <summary>
        /// Necessário para operação "CDC_REALIZADA_VERIFICADA"
        /// </summary>
        public long TicketSequencialAssociar { get => _ticketSequencialAssociar; set => _ticketSequencialAssociar = value; }
    }
}
