/*
 * Lists a scale's control states, each with a description and a translation tag. The type's
 * DefaultValue attribute is set to null rather than to a member.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;

[DefaultValue(null)]
public enum EnumEstadoBalancaControle
{
    /// <summary>
    /// Value 0, so an unset field reads as Desconhecida.
    /// </summary>
    [Description("Desconhecida")]
    [TraducaoTag(42017)]
    Desconhecida = 0,

    [TraducaoTag(42012)]
    [Description("Atualizada")]
    Atualizada = 1,

    [TraducaoTag(42013)]
    [Description("Desatualizada")]
    Desatualizada = 2,

    [TraducaoTag(42518)]
    [Description("Falha na Comunicação")]
    FalhaComunicacao = 3,

    [TraducaoTag(42517)]
    [Description("Desativada")]
    Desativada = 4,
}
