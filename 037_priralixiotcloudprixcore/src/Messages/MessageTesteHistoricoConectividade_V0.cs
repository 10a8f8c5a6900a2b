/*
 * Request message for the connectivity-history test. ConstroiObjetoDados supplies the empty
 * payload type. DefineConteudo fills the inherited header fields and embeds the payload as JSON
 * text.
 */
using Newtonsoft.Json;
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable()]
    public class MessageTesteHistoricoConectividade_V0: AbstractMessageIoT
    {
        public MessageTesteHistoricoConectividade_V0() { }
        public override IDadosMessageIoT ConstroiObjetoDados() => new DadosMessageTesteHistoricoConectividade_V0();

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "0";
            this.aplicacao = aplicacao;
            tipo = "requisicao";
            opcode = "testeHistoricoConectividade";
            // GeraDadosSerializados is called once, at this point; a null payload argument throws
            // here.
            this.dados = dados.GeraDadosSerializados();
        }

    }
}
