/*
 * DefineConteudo stamps V0, NOTIFICACAO and OPCODE_CTRLPTO_750 with the caller's data serialized
 * to text, and ConstroiObjetoDados yields an empty DadosMessageControlePatio_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages
{
    /// <summary>
    /// Mensagem de controle de pátio, monitorar histórico de envios na aplicação guardian
    /// </summary>
    [Serializable]
    public class MessageControlePatio_V0 : AbstractMessageIoT
    {
        public MessageControlePatio_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            // MessageControlePatio_V1 sends this same opcode, so only versao and the payload type
            // tell the two apart.
            opcode = "OPCODE_CTRLPTO_750";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageControlePatio_V0();
        }
    }
}
