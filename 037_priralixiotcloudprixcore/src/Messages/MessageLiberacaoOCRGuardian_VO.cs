/*
 * DefineConteudo stamps V0, NOTIFICACAO and OPCODE_OCRGUARDIAN_350 with the caller's id,
 * application and serialized data, while ConstroiObjetoDados yields an empty
 * DadosMessageLiberacaoOCRGuardian_VO.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages

{
    /// <summary>
    /// Informação dos dados de liberação do OCR no guardian
    /// </summary>
    [Serializable]
    public class MessageLiberacaoOCRGuardian_VO : AbstractMessageIoT
    {
        public MessageLiberacaoOCRGuardian_VO()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_OCRGUARDIAN_350";
            // dados must not be null, since GeraDadosSerializados is called on it directly.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageLiberacaoOCRGuardian_VO();
        }
    }
}
