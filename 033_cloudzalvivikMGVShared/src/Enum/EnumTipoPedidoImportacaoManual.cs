/*
 * Manual import request states: none, manual, or manual with the MT1 macro.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoPedidoImportacaoManual
    {
        SemImportacao = 0,
        ImportacaoManual = 1,
        ImportacaoManualComMacroMT1 = 2
    }
}
