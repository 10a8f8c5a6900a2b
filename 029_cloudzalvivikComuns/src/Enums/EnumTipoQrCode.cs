/*
 * QR code types, each tagged with a TraducaoTag number and a Description text, with Nenhum = 0 as
 * the default value.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Tipo QrCode (Opção de retorno para o V3)
    /// </summary>
    public enum EnumTipoQrCode
    {
        /// <summary>
        /// Tag numbers do not follow member order. Nenhum has 781 while PreCadastroFenleLor has
        /// 780, and CodigoUnidade jumps to 1198, so a tag cannot be computed from a value.
        /// </summary>
        [TraducaoTag(781)]
        [Description("Nenhum")]
        Nenhum = 0,
        [TraducaoTag(780)]
        [Description("PreCadastroFenleLor")]
        PreCadastroFenleLor = 1,
        [TraducaoTag(782)]
        [Description("Motorista Guardian Fácil")]
        MotoristaGuardianFacil = 2,
        [TraducaoTag(783)]
        [Description("Motorista Cadastro Guardian")]
        MotoristaTelaCadastroPessoas = 3,
        [TraducaoTag(784)]
        [Description("Coleta")]
        Coleta = 4,
        [TraducaoTag(785)]
        [Description("ReconhecimentoFacial")]
        ReconhecimentoFacial = 5,
        [TraducaoTag(1198)]
        [Description("Código da Unidade")]
        CodigoUnidade = 6
    }
}
