/*
 * Approval outcome. AguardandoAprovacao is declared last but holds 0, so it is the default value
 * of an unset field.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumEstadoAprovacao
    {
        [Description("Aprovado")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAprovacao_Aprovado)]
        Aprovado = 1,

        [Description("Reprovado")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAprovacao_Reprovado)]
        Reprovado = 2,

        [Description("Aguardando Aprovação")]
        [TraducaoTag(EnumTextoBD.EnumEstadoAprovacao_AguardandoAprovacao)]
        AguardandoAprovacao = 0,
    }
}
