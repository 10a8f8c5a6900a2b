/*
 * Despite its class name, it produces the same content as MessageKeepAlive_V0: V0, NOTIFICACAO,
 * OPCODE_KEEPALIVE_500 and a DadosMessageKeepAlive_V0 payload.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageParametroAnonimizacao_V0 : AbstractMessageIoT
    {
        public MessageParametroAnonimizacao_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            // A receiver can't tell this envelope from a keep-alive by its fields alone.
            opcode = "OPCODE_KEEPALIVE_500";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageKeepAlive_V0();
        }
    }
}
