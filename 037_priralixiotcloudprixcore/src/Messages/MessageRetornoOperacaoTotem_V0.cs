/*
 * Builds the message for a totem operation's return: DefineConteudo fills the inherited envelope
 * fields, and ConstroiObjetoDados returns an empty payload object of the matching type, which
 * GeraObjeto can then fill.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.Messages
{
    [Serializable]
    public class MessageRetornoOperacaoTotem_V0 : AbstractMessageIoT
    {
        public MessageRetornoOperacaoTotem_V0()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            base.deviceid = id;
            base.versao = (string)g.db(665027095);
            base.aplicacao = aplicacao;
            base.tipo = (string)g.db(665027103);
            base.opcode = (string)g.db(665027349);
            // The payload is stored as the JSON text the data object produces. A null dados throws
            // here.
            base.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new MessagesData.DadosMessageRetornoOperacaoTotem_V0();
        }
    }
}
