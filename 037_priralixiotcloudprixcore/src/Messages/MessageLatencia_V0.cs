/*
 * Latency envelope: DefineConteudo stamps V0, NOTIFICACAO and OPCODE_LATENCIA_100, and
 * ConstroiObjetoDados yields an empty DadosMessageLatencia_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageLatencia_V0 : AbstractMessageIoT
    {
        public MessageLatencia_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_LATENCIA_100";
            // The payload is stored as text from the data object's own serializer.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageLatencia_V0();
        }
    }
}
