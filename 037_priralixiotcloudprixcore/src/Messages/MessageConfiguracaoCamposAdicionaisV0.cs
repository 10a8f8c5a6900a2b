/*
 * Envelope for extra-field configuration: DefineConteudo fills all six base fields with V0,
 * NOTIFICACAO and OPCODE_CFGEXTRA_600, and ConstroiObjetoDados yields an empty
 * DadosMessageConfiguracaoCamposAdicionaisV0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable]
    public class MessageConfiguracaoCamposAdicionaisV0 : AbstractMessageIoT
    {
        public MessageConfiguracaoCamposAdicionaisV0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_CFGEXTRA_600";
            // The payload is kept as already-serialized text, not as the data object itself.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageConfiguracaoCamposAdicionaisV0();
        }
    }
}
