/*
 * Supplier file types, internal to this assembly, whose Description holds the file name; defaults
 * to TXFORN.
 */
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [DefaultValue(EnumTipoArquvioFornecedor.TXFORN)]
    enum EnumTipoArquvioFornecedor
    {
        [Description("TxForn.txt")]
        TXFORN = 0,

        [Description("RecFor.txt")]
        RECFOR = 1
    }
}
