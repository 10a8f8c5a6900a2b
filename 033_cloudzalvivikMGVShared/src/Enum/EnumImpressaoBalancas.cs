/*
 * Chooses between ConfigFeitaMGV5, value 0 and so the default, and printing on all scales.
 */
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;

public enum EnumImpressaoBalancas
{
    [Description("Configuração feita no MGV5")]
    ConfigFeitaMGV5 = 0,

    [Description("Imprime todas as balancas")]
    ImprimeTodasBalancas = 1,
}
