/*
 * Industry 4.0 communication operation kinds, valued 1 to 9, each with a TraducaoTag.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// This attribute is metadata only. default(EnumTipoComunicacaoIndustria40) is still 0, which
    /// names no member, and only code that reads the attribute gets Transmissao.
    /// </summary>
    [DefaultValueAttribute(EnumTipoComunicacaoIndustria40.Transmissao)]
    public enum EnumTipoComunicacaoIndustria40
    {
        [TraducaoTag(674)]
        Transmissao = 1,
        [TraducaoTag(675)]
        Recepcao = 2,
        [TraducaoTag(676)]
        Verificacao = 3,
        [TraducaoTag(677)]
        DetalheVerificacao = 4,
        [TraducaoTag(678)]
        RecepcaoTransmissao = 5,
        [TraducaoTag(679)]
        TransmissaoViaCargaAutomatica = 6,
        [TraducaoTag(680)]
        AtualizacaoFirmware = 7,
        [TraducaoTag(681)]
        TesteGerenciadorRede = 8,
        [TraducaoTag(682)]
        RecebeBackupBalanca = 9
    }
}
