/*
 * Request message for cloud schedule synchronization. DefineConteudo fills the inherited header
 * with version 0, type requisicao and the sincronizacaoAgendasCloud opcode, then embeds the
 * payload's serialized JSON. ConstroiObjetoDados returns the matching payload.
 */
using Newtonsoft.Json;
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable()]
    public class MessagesSincronizacaoAgendasCloud_V0 : AbstractMessageIoT
    {
        public MessagesSincronizacaoAgendasCloud_V0() { }
        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "0";
            this.aplicacao = aplicacao;
            tipo = "requisicao";
            opcode = "sincronizacaoAgendasCloud";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageSincronizacaoAgendasCloud_V0();
        }
    }
}
