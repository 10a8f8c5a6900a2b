/*
 * Registration envelope: DefineConteudo stamps V0, NOTIFICACAO and OPCODE_CADASTROS_200 with the
 * caller's id, application and serialized data, while ConstroiObjetoDados yields an empty
 * DadosMessageCadastros_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageCadastros_V0 : AbstractMessageIoT
    {
        public MessageCadastros_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_CADASTROS_200";
            // Null dados throws here, because its serializer is called without a check.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageCadastros_V0();
        }
    }
}
