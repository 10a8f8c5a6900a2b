/*
 * Outcomes of validating an OCR release, each with a user-facing Description and a TraducaoTag key
 * from 455 to 463. Values are explicit and not in declaration order: SucessoNaLiberacaoOCR =
 * 310474 is listed first among the codes 310469 to 310475, and the last two members jump to 310503
 * and 310507.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Only SucessoNaLiberacaoOCR names a success; each other member pairs its code with a message
    /// text that states a rejection, asks the user a question, gives a notice, or reports a
    /// failure.
    /// </summary>
    public enum EnumValidacoesLiberacaoOCRCloud
    {
        [Description("Sucesso na liberação de OCR.")]
        [TraducaoTag(455)]
        SucessoNaLiberacaoOCR = 310474,

        [Description("Não é permitido corrigir o ticket com o retorno XXX-0000 do Ocr.")]
        [TraducaoTag(456)]
        ValidaCorrecaoPlacaOcrXXX = 310469,

        [Description("Não é permitido corrigir o ticket com o retorno YYY-0000 do Ocr.")]
        [TraducaoTag(457)]
        ValidaCorrecaoPlacaOcrYYY = 310470,

        [Description("Foi informado um erro de cadastro. Deseja corrigir o cadastro com base nos dados obtidos no OCR?")]
        [TraducaoTag(458)]
        ValidaSeJaCorrigiuCadastro = 310471,

        [Description("O sistema não poderá desfazer a correção automática. Favor corrigir os cadastros manualmente se necessário.")]
        [TraducaoTag(459)]
        InformaUsuarioCorrecaoNaoSeraRealizadaAposTrocaJustificativaDeErroCadastroParaOutraQualquer = 310472,

        [Description("Formato da placa invalido! Não é possível corrigir.")]
        [TraducaoTag(460)]
        ValidaFormatoPlacas = 310473,

        [Description("Não foi possível localizar o usuário da Cloud Zalvivik nem cadastrá-lo como um novo.")]
        [TraducaoTag(461)]
        NaoFoiPossivelLocalizarNemCadastrarUsuarioFenleLor = 310475,

        [Description("Falha de sincronismo, verificar atualizações de estado ou operação no ticket informado.")]
        [TraducaoTag(462)]
        FalhaSincronismoTicketEmEstadoOuOperacaoDiferente = 310503,

        [Description("A placa informada na correção já está associada a outro ticket aberto.")]
        [TraducaoTag(463)]
        PlacaDaCarretaNaCorrecaoJaAssociadaAOutroTicketAberto = 310507
    }
}
