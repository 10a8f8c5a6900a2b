/*
 * Message-format detail envelope: DefineConteudo stamps V0, NOTIFICACAO and
 * OPCODE_FMTMENSAGENS_800, and ConstroiObjetoDados yields an empty
 * DadosMessageFormatoMensagensDetalhe_V0 for the caller to fill.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageFormatoMensagensDetalhe_V0 : AbstractMessageIoT
    {
        public MessageFormatoMensagensDetalhe_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_FMTMENSAGENS_800";
            // A null dados throws here, since GeraDadosSerializados is called directly.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageFormatoMensagensDetalhe_V0();
        }
    }
}
