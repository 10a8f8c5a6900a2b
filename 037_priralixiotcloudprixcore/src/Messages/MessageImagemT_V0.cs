/*
 * Image envelope: DefineConteudo stamps V0 with its own tipo/opcode pair, and ConstroiObjetoDados
 * yields an empty DadosMessageImagem_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageImagemT_V0 : AbstractMessageIoT
    {
        public MessageImagemT_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            // Unlike the sibling envelopes, tipo is NOTIFICACAO_ANONIMIZADA and opcode holds the
            // plain text NOTIFICACAO.
            tipo = "NOTIFICACAO_ANONIMIZADA";
            opcode = "NOTIFICACAO";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageImagem_V0();
        }
    }
}
