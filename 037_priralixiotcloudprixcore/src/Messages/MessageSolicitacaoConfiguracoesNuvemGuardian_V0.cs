/*
 * Request message for Guardian cloud configurations. DefineConteudo fills the inherited header
 * with the device id, application, version 0, type requisicao and this opcode, and embeds the
 * payload's serialized JSON. ConstroiObjetoDados provides the matching payload.
 */
using Newtonsoft.Json;
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable()]
    public class MessageSolicitacaoConfiguracoesNuvemGuardian_V0 : AbstractMessageIoT
    {
        public MessageSolicitacaoConfiguracoesNuvemGuardian_V0() { }
        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "0";
            this.aplicacao = aplicacao;
            tipo = "requisicao";
            opcode = "solicitacaoConfiguracoesNuvemGuardian";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            // Returns a new, empty instance on every call, so callers never share one payload
            // object.
            return new DadosMessageSolicitacaoConfiguracoesNuvemGuardian_V0();
        }
    }
}
