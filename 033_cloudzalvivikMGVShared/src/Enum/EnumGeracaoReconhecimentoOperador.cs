using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;

/// <summary>
/// Geração de reconhecimento de operador usada na validação do operador.
/// </summary>
public enum EnumGeracaoReconhecimentoOperador
{
    /// <summary>
    /// Zero is the default, so an unset value means the first generation.
    /// </summary>
    [TraducaoTag(123453)]
    [Description("Primeira GeraçãoXX")]
    PrimeiraGeracao = 0,

    [TraducaoTag(123454)]
    [Description("Segunda GeraçãoXX")]
    SegundaGeracao = 1
}
