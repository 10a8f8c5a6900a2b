/*
 * Outcomes of a firmware update check; the first two members are the success cases.
 */
namespace priralix.iot.cloud.prix.core.Enums
{
    public enum EnumResultadoVerificacaoAttFirmware
    {
        SucessoAtualizacaoNaoNecessaria = 1,
        SucessoSoftwareEncontrado,
        SemDadosDMP,
        VersaoAtualNaoInformada,
        BalancaIncompativelAttFirmware,
        VersaoAtualNaoCadastradaNaCloud,
        SemArquivoDoFirmwareNaCloud,
        ArquivoFirmwareSemCRCNaCloud,
        /// <summary>
        /// Numbered 9, since members count up from 1.
        /// </summary>
        ErroExcecao
    }
}
