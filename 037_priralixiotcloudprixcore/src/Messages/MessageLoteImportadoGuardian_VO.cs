/*
 * DefineConteudo stamps V0, NOTIFICACAO and OPCODE_LOTEIMPORTACAO_150 onto all six base fields,
 * with the caller's data serialized to text, while ConstroiObjetoDados yields an empty
 * DadosMessageLoteImportadoGuardian_VO.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.MessagesData;
namespace priralix.iot.cloud.prix.core.Messages
{
    /// <summary>
    /// Informação dos dados de importação de lote de transportadoras e produtos para o guardian  
    /// </summary>
    [Serializable]
    public class MessageLoteImportadoGuardian_VO : AbstractMessageIoT
    {
        public MessageLoteImportadoGuardian_VO()
            : base()
        {
        }

        public override void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados)
        {
            deviceid = id;
            versao = "V0";
            this.aplicacao = aplicacao;
            tipo = "NOTIFICACAO";
            opcode = "OPCODE_LOTEIMPORTACAO_150";
            // A null dados throws here; the stored payload is text, not the object.
            this.dados = dados.GeraDadosSerializados();
        }

        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageLoteImportadoGuardian_VO();
        }
    }
}
