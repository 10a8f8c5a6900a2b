/*
 * Request message for label transactions. DefineConteudo sets the header fields with the opcode
 * transacoesEtiquetas and stores the payload's JSON. ConstroiObjetoDados returns the paired
 * DadosMessageTransacoesEtiqueta_V0.
 */
using Newtonsoft.Json;
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable()]
    public class MessageTransacoesEtiquetas_V0 : AbstractMessageIoT
    {
        public MessageTransacoesEtiquetas_V0() { }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "0";
            this.aplicacao = aplicacao;
            tipo = "requisicao";
            // The opcode is plural, while the payload type name is singular.
            opcode = "transacoesEtiquetas";
            this.dados = dados.GeraDadosSerializados();
        }
        public override IDadosMessageIoT ConstroiObjetoDados() => new DadosMessageTransacoesEtiqueta_V0();
    }
}
