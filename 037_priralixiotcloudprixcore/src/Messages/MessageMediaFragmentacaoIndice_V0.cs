/*
 * Index-fragmentation average envelope: DefineConteudo stamps V0, NOTIFICACAO and
 * OPCODE_MIDIAINDICES_800, and ConstroiObjetoDados yields an empty
 * DadosMessageMediaFragmentacaoIndice_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    [Serializable]
    public class MessageMediaFragmentacaoIndice_V0 : AbstractMessageIoT
    {
        public MessageMediaFragmentacaoIndice_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_MIDIAINDICES_800";
            // dados must be non-null; its own serialization fills the payload field.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageMediaFragmentacaoIndice_V0();
        }
    }
}
