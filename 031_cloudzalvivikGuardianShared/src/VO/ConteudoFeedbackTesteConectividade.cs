using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class ConteudoFeedbackTesteConectividade : ConteudoFeedbackBase
    {
        /// <summary>
        /// The opcode is not preset. The sender must assign it before publishing the test.
        /// </summary>
        private EnumOpcodeFeedbackGuardian _opcode;
        /// <summary>
        /// This is a long while Sequencial is an int, so the two are not interchangeable.
        /// </summary>
        private long _sequencialReferencia;

        // Campos sequenciais para relacionar teste recebido pelo front-end com o 
        // solicitado pelo celular. A resposta do celular deverá usar _sequencialReferencia 
        // como referência e _sequencial para identificar o teste.
        private int _sequencial;

        public ConteudoFeedbackTesteConectividade() { }

        public EnumOpcodeFeedbackGuardian Opcode { get => _opcode; set => _opcode = value; }
        public long SequencialReferencia { get => _sequencialReferencia; set => _sequencialReferencia = value; }
        public int Sequencial { get => _sequencial; set => _sequencial = value; }
    }
}
