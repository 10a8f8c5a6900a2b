/*
 * Inventory envelope tagged V3: DefineConteudo stamps MONITORAMENTO and OPCODE_INVENTARIO_010, and
 * ConstroiObjetoDados hands out an empty data object.
 */
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages
{
    public class MessageInventarioIoT_V3 : AbstractMessageIoT
    {
        public MessageInventarioIoT_V3()
            : base()
        {
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            // The data type returned is DadosMessageInventarioIoT_V4, even though the envelope is
            // tagged V3.
            return new DadosMessageInventarioIoT_V4();
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V3";
            this.aplicacao = aplicacao;
            tipo = "MONITORAMENTO";
            opcode = "OPCODE_INVENTARIO_010";
            this.dados = dados.GeraDadosSerializados();
        }
    }
}
