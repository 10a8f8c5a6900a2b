/*
 * Monitoring envelope: DefineConteudo stamps V0, NOTIFICACAO and OPCODE_MONITORAMENTO_820, and
 * ConstroiObjetoDados yields an empty DadosMessageMonitoramento_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageMonitoramentoIoT_V0 : AbstractMessageIoT
    {
        public MessageMonitoramentoIoT_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            // tipo here is NOTIFICACAO, not the MONITORAMENTO used by the inventory envelopes.
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_MONITORAMENTO_820";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageMonitoramento_V0();
        }
    }
}
