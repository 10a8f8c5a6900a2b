/*
 * Request message for cloud templates. DefineConteudo sets the inherited header fields, including
 * the solicitacaoTemplatesCloud opcode, and stores the payload as JSON text. ConstroiObjetoDados
 * returns the paired empty payload.
 */
using Newtonsoft.Json;
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable()]
    public class MessageSolicitacaoTemplatesCloud_V0 : AbstractMessageIoT
    {
        public MessageSolicitacaoTemplatesCloud_V0() { }
        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "0";
            this.aplicacao = aplicacao;
            tipo = "requisicao";
            // Among these requisicao messages, opcode is the only fixed header value that differs,
            // so it is what tells them apart.
            opcode = "solicitacaoTemplatesCloud";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageSolicitacaoTemplatesCloud_V0();
        }
    }
}
