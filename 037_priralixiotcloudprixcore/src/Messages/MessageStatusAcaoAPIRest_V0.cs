/*
 * Request message that reports the status of a REST API action. DefineConteudo fills the inherited
 * header and embeds the payload's JSON. ConstroiObjetoDados pairs the message with its payload
 * type.
 */
using Newtonsoft.Json;
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable()]
    public class MessageStatusAcaoAPIRest_V0 : AbstractMessageIoT
    {
        public MessageStatusAcaoAPIRest_V0() { }
        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "0";
            this.aplicacao = aplicacao;
            tipo = "requisicao";
            opcode = "statusAcaoAPIRest";
            this.dados = dados.GeraDadosSerializados();
        }
        /// <summary>
        /// Returns a new, empty DadosMessageStatusAcaoAPI_V0, the payload this message carries.
        /// </summary>
        public override IDadosMessageIoT ConstroiObjetoDados() => new DadosMessageStatusAcaoAPI_V0();
    }
}
