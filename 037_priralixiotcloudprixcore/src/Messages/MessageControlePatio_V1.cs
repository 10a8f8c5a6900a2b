/*
 * Second version of the yard-control envelope: DefineConteudo stamps V1, NOTIFICACAO and
 * OPCODE_CTRLPTO_750, and ConstroiObjetoDados yields an empty DadosMessageControlePatio_V1.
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
    public class MessageControlePatio_V1 : AbstractMessageIoT
    {
        public MessageControlePatio_V1()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            // V1 is what separates this payload shape from the V0 class, since both share the
            // opcode.
            versao = "V1";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_CTRLPTO_750";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageControlePatio_V1();
        }
    }
}
