/*
 * Marks a scale item's update state: updated, waiting for a full update, or waiting for a
 * price-only update. Values 1 and 2 match EnumEstadoDadosBalanca.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;

[DefaultValue(null)]
public enum EnumEstadoItemBalanca
{
    [Description("Atualizado na balança.")]
    AtualizadoNaBalanca = 1,

    [Description("A atualizar na balança.")]
    AtualizarNaBalanca = 2,

    [Description("Atualizar somente o preço da balança.")]
    AtualizarSomentePrecoBalanca = 3
}
