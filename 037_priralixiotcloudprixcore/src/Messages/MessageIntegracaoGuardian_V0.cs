/*
 * Integration envelope: DefineConteudo stamps V0, NOTIFICACAO and OPCODE_INTEGRACAO_900 onto the
 * base fields, and ConstroiObjetoDados yields an empty DadosMessageIntegracaoGuardian_V0.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable]
    public class MessageIntegracaoGuardian_V0 : AbstractMessageIoT
    {
        public MessageIntegracaoGuardian_V0()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_INTEGRACAO_900";
            // Only deviceid, aplicacao and dados vary per call; version, tipo and opcode are
            // fixed.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageIntegracaoGuardian_V0();
        }
    }
}
