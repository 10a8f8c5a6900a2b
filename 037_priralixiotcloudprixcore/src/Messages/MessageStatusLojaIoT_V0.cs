/*
 * Store-status request message. DefineConteudo stamps version 0, type requisicao and the opcode
 * statusLoja, then stores the payload's serialized JSON. ConstroiObjetoDados returns the matching
 * DadosMessageStatusLoja_V0.
 */
using Newtonsoft.Json;
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable()]
    public class MessageStatusLojaIoT_V0 : AbstractMessageIoT
    {
        public MessageStatusLojaIoT_V0() { }
        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "0";
            this.aplicacao = aplicacao;
            tipo = "requisicao";
            // The opcode text is statusLoja, without the IoT part of the class name.
            opcode = "statusLoja";
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageStatusLoja_V0();
        }
    }
}
