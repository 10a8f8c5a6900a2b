/*
 * OCR information envelope: DefineConteudo stamps V0, NOTIFICACAO and OPCODE_OCR_1000, and
 * ConstroiObjetoDados yields an empty DadosMessageInformacoesOCR_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageInformacoesOCR_V0 : AbstractMessageIoT
    {
        public MessageInformacoesOCR_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_OCR_1000";
            // dados must not be null; its serialized text fills the payload field.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageInformacoesOCR_V0();
        }
    }
}
