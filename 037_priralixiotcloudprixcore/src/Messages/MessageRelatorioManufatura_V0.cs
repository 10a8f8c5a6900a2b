/*
 * Builds the manufacturing-report IoT message. DefineConteudo writes the device id, the
 * application, the fixed type eventoIot and the opcode into the inherited fields, and stores the
 * payload as JSON text. ConstroiObjetoDados supplies the matching empty payload.
 */
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;

namespace priralix.iot.cloud.prix.core.Messages
{
    public class MessageRelatorioManufatura_V0 : AbstractMessageIoT
    {
        public MessageRelatorioManufatura_V0() { }
        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            this.aplicacao = aplicacao;
            tipo = "eventoIot";
            opcode = "relatorioManufatura";
            this.dados = dados.GeraDadosSerializados();

        }
        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMensagemRelatorioManufatura_V0();
        }
    }
}
