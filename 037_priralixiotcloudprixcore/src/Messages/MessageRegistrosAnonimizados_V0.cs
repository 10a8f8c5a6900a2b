/*
 * Anonymized-records envelope: DefineConteudo stamps V0, NOTIFICACAO and
 * OPCODE_REGISTROSANONIMIZADOS_500, and ConstroiObjetoDados yields an empty
 * DadosMessageRegistrosAnonimizados_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageRegistrosAnonimizados_V0 : AbstractMessageIoT
    {
        public MessageRegistrosAnonimizados_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_REGISTROSANONIMIZADOS_500";
            // dados must be non-null; its serialized text becomes the payload field.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageRegistrosAnonimizados_V0();
        }
    }
}
