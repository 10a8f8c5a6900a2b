/*
 * Keep-alive envelope: DefineConteudo stamps V0, NOTIFICACAO and OPCODE_KEEPALIVE_500 onto the
 * base fields, and ConstroiObjetoDados yields an empty DadosMessageKeepAlive_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageKeepAlive_V0 : AbstractMessageIoT
    {
        public MessageKeepAlive_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_KEEPALIVE_500";
            // A null dados throws here, since its serializer is called without a check.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageKeepAlive_V0();
        }
    }
}
