using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Numbering starts at 1, so default(T) is 0 and names no task. The declared default is
    /// Transmissao.
    /// </summary>
    [DefaultValue(EnumTipoConfiguracaoComunicacao.Transmissao)]
    public enum EnumTipoConfiguracaoComunicacao
    {

        [TraducaoTagAttribute(928)]
        Transmissao = 1,
        /// <summary>
        /// The remaining members follow implicitly, from Recepcao as 2 through
        /// PermmitePingNaBalanca as 10.
        /// </summary>
        [TraducaoTagAttribute(929)]
        Recepcao,
        [TraducaoTagAttribute(930)]
        Verificacao,
        [TraducaoTag(931)]
        DetalheVerificacao,
        [TraducaoTag(932)]
        RecepcaoTransmissao,
        [TraducaoTag(933)]
        TransmissaoViaCargaAutomatica,
        [TraducaoTag(934)]
        AtualizacaoFirmware,
        [TraducaoTag(935)]
        TesteGerenciadorRede,
        [TraducaoTag(936)]
        RecebeBackupBalanca,
        [TraducaoTag(125161)]
        PermmitePingNaBalanca
    }
}
