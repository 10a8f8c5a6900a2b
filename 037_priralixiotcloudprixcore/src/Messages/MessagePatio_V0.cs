/*
 * Yard envelope, first version: DefineConteudo stamps V0, NOTIFICACAO and OPCODE_PATIO_420, and
 * ConstroiObjetoDados yields an empty DadosMessagePatio_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessagePatio_V0 : AbstractMessageIoT
    {
        public MessagePatio_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            // MessagePatio_V1 shares this opcode; only versao differs.
            opcode = "OPCODE_PATIO_420";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessagePatio_V0();
        }
    }
}
