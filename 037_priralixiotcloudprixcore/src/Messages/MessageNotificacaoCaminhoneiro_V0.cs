/*
 * Truck-driver notification envelope: DefineConteudo stamps V0, NOTIFICACAO and
 * OPCODE_NOTCAMINHONEIRO_300, and ConstroiObjetoDados yields an empty
 * DadosMessageNotificacaoCaminhoneiro_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageNotificacaoCaminhoneiro_V0 : AbstractMessageIoT
    {
        public MessageNotificacaoCaminhoneiro_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_NOTCAMINHONEIRO_300";
            // A null dados throws here, since GeraDadosSerializados is called directly.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageNotificacaoCaminhoneiro_V0();
        }
    }
}
