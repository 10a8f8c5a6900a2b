using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;

/// <summary>
/// Tipos de exportação do MGV e suas respectivas balanças
/// </summary>
public enum EnumExportarBalancaDados
{
    /// <summary>
    /// Zero is the default, so an unset export type selects this first pair of scales.
    /// </summary>
    [Description("Balanças Zalvivik 4 / Zalvivik 5")]
    BalancasZalvivik4Zalvivik5 = 0,

    [Description("Balanças Zalvivik II / Zalvivik III")]
    BalancasZalvivik2Zalvivik3 = 1,

    [Description("Balanças 2090 / 2124 / 2180")]
    Balancas2090_2124_2180 = 2
}
