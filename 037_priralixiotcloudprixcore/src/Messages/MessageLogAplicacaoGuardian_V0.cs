/*
 * Application-log envelope: DefineConteudo stamps V0, NOTIFICACAO and OPCODE_LOG_350, and
 * ConstroiObjetoDados yields an empty DadosMessageLogAplicacao_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable]
    public class MessageLogAplicacaoGuardian_V0 : AbstractMessageIoT
    {
        public MessageLogAplicacaoGuardian_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_LOG_350";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            // The payload type name drops the Guardian part that the envelope class name carries.
            return new DadosMessageLogAplicacao_V0();
        }
    }
}
