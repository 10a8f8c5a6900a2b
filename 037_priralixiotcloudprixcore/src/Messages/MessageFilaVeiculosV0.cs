/*
 * Vehicle-queue envelope: DefineConteudo stamps V0, NOTIFICACAO and OPCODE_FILAVEICULOS_1000 onto
 * the base fields, and ConstroiObjetoDados yields an empty DadosMessageFilaVeiculosV0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageFilaVeiculosV0 : AbstractMessageIoT
    {
        public MessageFilaVeiculosV0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_FILAVEICULOS_1000";
            // dados must be non-null; its serialized text is what gets stored.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageFilaVeiculosV0();
        }
    }
}
