/*
 * Request message asking for a collection. DefineConteudo stamps version 0, type requisicao and
 * the solicitacaoColeta opcode, then stores the payload as JSON text. ConstroiObjetoDados yields
 * the matching empty payload.
 */
using Newtonsoft.Json;
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable()]
    public class MessageSolicitacaoColeta_V0 : AbstractMessageIoT
    {
        public MessageSolicitacaoColeta_V0() { }
        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "0";
            this.aplicacao = aplicacao;
            tipo = "requisicao";
            opcode = "solicitacaoColeta";
            // dados keeps the JSON string, not the payload object, so changes made to the object
            // afterwards are not reflected; a null payload throws here.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageSolicitacaoColeta_V0();
        }
    }
}
