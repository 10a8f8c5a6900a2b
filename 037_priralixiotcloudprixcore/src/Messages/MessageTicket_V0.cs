/*
 * Ticket request message. DefineConteudo writes the device id, application, version 0, type
 * requisicao and the opcode ticket into the inherited fields and stores the payload JSON.
 * ConstroiObjetoDados returns DadosMessageTicket_V0.
 */
using Newtonsoft.Json;
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable()]
    public class MessageTicket_V0 : AbstractMessageIoT
    {
        public MessageTicket_V0() { }
        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "0";
            this.aplicacao = aplicacao;
            tipo = "requisicao";
            opcode = "ticket";
            this.dados = dados.GeraDadosSerializados();
        }
        public override IDadosMessageIoT ConstroiObjetoDados() => new DadosMessageTicket_V0();
    }
}
