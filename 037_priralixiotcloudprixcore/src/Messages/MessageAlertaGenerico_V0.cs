/*
 * Alert envelope: DefineConteudo stamps V0, NOTIFICACAO and OPCODE_ALERTA_100 onto the base
 * fields, and ConstroiObjetoDados yields an empty DadosMessageAlertaGenerico_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageAlertaGenerico_V0 : AbstractMessageIoT
    {
        public MessageAlertaGenerico_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_ALERTA_100";
            // dados must not be null, since GeraDadosSerializados is called on it directly; its
            // text becomes the payload field.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageAlertaGenerico_V0();
        }
    }
}
