/*
 * Describes one totem action as a Guardian feedback message, carrying which action it is and the
 * ticket, totem and operation it concerns. The constructor stamps the AcoesTotem opcode, so an
 * instance is already tagged for its message type before any property is set.
 */
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class ConteudoFeedbackAcoesTotem : ConteudoFeedbackGuardian
    {
        private EnumAcoesTotem acao;
        private long ticketSequencial;
        private int assinaturaSequencial;
        private string placa;
        private string identificador;
        private int totemId;
        private string totemCodigo;
        private string guidOperacao;

        public ConteudoFeedbackAcoesTotem()
        {
            // Opcode is inherited from ConteudoFeedbackGuardian. Assigning it here means every new
            // instance starts with the AcoesTotem opcode.
            Opcode = EnumOpcodeFeedbackGuardian.AcoesTotem;
        }

        public EnumAcoesTotem Acao { get => acao; set => acao = value; }
        public long TicketSequencial { get => ticketSequencial; set => ticketSequencial = value; }
        public int AssinaturaSequencial { get => assinaturaSequencial; set => assinaturaSequencial = value; }
        public string Placa { get => placa; set => placa = value; }
        public string Identificador { get => identificador; set => identificador = value; }
        public int TotemId { get => totemId; set => totemId = value; }
        public string TotemCodigo { get => totemCodigo; set => totemCodigo = value; }
        public string GuidOperacao { get => guidOperacao; set => guidOperacao = value; }
    }
}
