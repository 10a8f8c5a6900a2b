using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class ConteudoFeedbackAcoesConsultaTicketCloud : ConteudoFeedbackBase
    {
        /// <summary>
        /// The constructor does not set the opcode, unlike ConteudoFeedbackAcoesTotem. The sender
        /// must assign it or it keeps the enum's zero value.
        /// </summary>
        private EnumOpcodeFeedbackGuardian opcode;
        /// <summary>
        /// Declared as long, so it must not be narrowed to int when copied into int-based
        /// feedbacks.
        /// </summary>
        private long ticketSequencial;  // O ticket a ser solicitado
        private EnumAcoesConsultaTicketCloud acaoSolicitada;// Indica o tipo de montagem do layout para o Front-end Web
        private string nomeUsuario;     // empty para a Totem
        private string emailUsuario;    // empty para a Totem

        public ConteudoFeedbackAcoesConsultaTicketCloud(){}

        #region Propriedades

        public EnumOpcodeFeedbackGuardian Opcode { get => opcode; set => opcode = value; }
        public long TicketSequencial { get => ticketSequencial; set => ticketSequencial = value; }
        public EnumAcoesConsultaTicketCloud AcaoSolicitada { get => acaoSolicitada; set => acaoSolicitada = value; }
        public string NomeUsuario { get => nomeUsuario; set => nomeUsuario = value; }
        public string EmailUsuario { get => emailUsuario; set => emailUsuario = value; }

        #endregion
    }
}
