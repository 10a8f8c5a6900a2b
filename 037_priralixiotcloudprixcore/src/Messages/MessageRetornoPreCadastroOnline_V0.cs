/*
 * Request message for the online pre-registration reply. DefineConteudo fills the inherited header
 * fields and embeds the payload's JSON. ConstroiObjetoDados returns the payload type that this
 * message pairs with.
 */
using Newtonsoft.Json;
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable()]
    public class MessageRetornoPreCadastroOnline_V0 : AbstractMessageIoT
    {
        public MessageRetornoPreCadastroOnline_V0() { }
        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "0";
            // The this. prefix is needed because the parameter shadows the inherited field;
            // without it the value would be assigned to itself and the field would stay unset.
            this.aplicacao = aplicacao;
            tipo = "requisicao";
            opcode = "retornoPreCadastroOnline";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageRetornoPreCadastroOnline_V0();
        }
    }
}
