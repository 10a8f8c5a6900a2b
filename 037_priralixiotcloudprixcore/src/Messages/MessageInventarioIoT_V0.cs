/*
 * Inventory envelope, first version: DefineConteudo stamps V0, MONITORAMENTO and
 * OPCODE_INVENTARIO_010, and ConstroiObjetoDados yields an empty DadosMessageInventarioIoT_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageInventarioIoT_V0 : AbstractMessageIoT
    {
        public MessageInventarioIoT_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            // MONITORAMENTO is shared with every inventory version, while most other envelopes use
            // NOTIFICACAO.
            tipo = "MONITORAMENTO";
            opcode = "OPCODE_INVENTARIO_010";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageInventarioIoT_V0();
        }
    }
}
