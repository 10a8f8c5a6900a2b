/*
 * Inventory envelope, V2: DefineConteudo stamps V2, MONITORAMENTO and OPCODE_INVENTARIO_010, and
 * ConstroiObjetoDados yields an empty DadosMessageInventarioIoT_V2.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageInventarioIoT_V2 : AbstractMessageIoT
    {
        public MessageInventarioIoT_V2()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            // Shares its opcode with V0, V1 and V3, so the version tag identifies the payload
            // shape.
            versao = "V2";
            this.aplicacao = aplicacao;
            tipo = "MONITORAMENTO";
            opcode = "OPCODE_INVENTARIO_010";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageInventarioIoT_V2();
        }
    }
}
