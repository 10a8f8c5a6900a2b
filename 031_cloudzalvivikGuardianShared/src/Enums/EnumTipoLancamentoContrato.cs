/*
 * Contract entry type. Credito is 309837, which is lower than Debito at 309838 even though it is
 * declared after it.
 */
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums;

public enum EnumTipoLancamentoContrato
{
    [Description("Débito")]
    Debito = 309838,

    [Description("Crédito")]
    Credito = 309837
}
