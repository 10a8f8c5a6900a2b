/*
 * Marks whether a scale's data is already updated on the scale or still has to be updated there.
 * No member has value 0.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;

[DefaultValue(null)]
public enum EnumEstadoDadosBalanca
{
    [Description("Atualizado na balança.")]
    AtualizadoNaBalanca = 1,

    [Description("A atualizar na balança.")]
    AtualizarNaBalanca = 2
}
