/*
 * Yard-movement envelope, V1: it shares the V0 opcode OPCODE_MOVIMENTACAO_900 and tipo
 * NOTIFICACAO, and ConstroiObjetoDados yields an empty DadosMessageMovimentacaoPatio_V1.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable]
    public class MessageMovimentacaoPatio_V1 : AbstractMessageIoT
    {
        public MessageMovimentacaoPatio_V1()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            // This tag is the only field separating this payload shape from the V0 class.
            versao = "V1";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_MOVIMENTACAO_900";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageMovimentacaoPatio_V1();
        }
    }
}
