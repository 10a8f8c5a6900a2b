/*
 * Yard-movement envelope, first version: DefineConteudo stamps V0, NOTIFICACAO and
 * OPCODE_MOVIMENTACAO_900, and ConstroiObjetoDados yields an empty
 * DadosMessageMovimentacaoPatio_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageMovimentacaoPatio_V0 : AbstractMessageIoT
    {
        public MessageMovimentacaoPatio_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            // MessageMovimentacaoPatio_V1 uses this same opcode; versao tells them apart.
            opcode = "OPCODE_MOVIMENTACAO_900";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageMovimentacaoPatio_V0();
        }
    }
}
