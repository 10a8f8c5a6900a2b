/*
 * Passage-history envelope: DefineConteudo stamps V0, NOTIFICACAO and OPCODE_HISTORICO_300 onto
 * the base fields, and ConstroiObjetoDados yields an empty DadosMessageHistoricoPassagem_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageHistoricoPassagem_V0 : AbstractMessageIoT
    {
        public MessageHistoricoPassagem_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_HISTORICO_300";
            // The payload is stored as text produced by the data object's own serializer.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageHistoricoPassagem_V0();
        }
    }
}
