/*
 * Extends the Guardian feedback content with the fields of a REST API request: the action, a
 * request code, the request data and its status as text, and the cloud user's e-mail.
 */
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    /// <summary>
    /// Conteudo de mensagens de retorno na comunicação entre o serviço API REST e o Guardian
    /// </summary>
    public class ConteudoFeedbackAPI : ConteudoFeedbackGuardian
    {
        private EnumAcoesAPIRest fAcoesAPI;
        private string fCodigoRequisicao;
        private string fDadosRequisicao;
        private string fEmailUsuarioCloud;
        private string fDadosRequisicaoAPIRestStatus;

        public ConteudoFeedbackAPI()
        {
            // Every new instance starts with the APIWSCadastraTicket opcode. This class never
            // derives Opcode from AcoesAPI, so the two can disagree unless the caller sets both.
            this.Opcode = EnumOpcodeFeedbackGuardian.APIWSCadastraTicket;
        }

        public EnumAcoesAPIRest AcoesAPI { get => fAcoesAPI; set => fAcoesAPI = value; }
        public string CodigoRequisicao
        {
            get
            {
                return fCodigoRequisicao;
            }
            set
            {
                fCodigoRequisicao = value;
            }
        }
        public string DadosRequisicao
        {
            get
            {
                return fDadosRequisicao;
            }
            set
            {
                fDadosRequisicao = value;
            }
        }

        public string DadosRequisicaoAPIRestStatus { get => fDadosRequisicaoAPIRestStatus; set => fDadosRequisicaoAPIRestStatus = value; }
        public string EmailUsuarioCloud
        {
            get
            {
                return fEmailUsuarioCloud;
            }

            set
            {
                fEmailUsuarioCloud = value;
            }
        }
    }
}
