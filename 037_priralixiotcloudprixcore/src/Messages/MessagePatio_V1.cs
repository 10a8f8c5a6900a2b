/*
 * Yard envelope, V1: it keeps the V0 opcode OPCODE_PATIO_420 and tipo NOTIFICACAO, and
 * ConstroiObjetoDados yields an empty DadosMessagePatio_V1.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessagePatio_V1 : AbstractMessageIoT
    {
        public MessagePatio_V1()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            // The version tag is what separates this payload shape from the V0 one.
            versao = "V1";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_PATIO_420";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessagePatio_V1();
        }
    }
}
