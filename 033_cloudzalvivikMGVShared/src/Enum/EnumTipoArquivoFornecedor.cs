/*
 * Supplier file formats described by file name; DefaultValue names TXFORN.
 */
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [DefaultValue(TXFORN)]
    public enum EnumTipoArquivoFornecedor
    {
        [Description("TXFORN.TXT")]
        TXFORN,
        [Description("RECFOR.TXT")]
        RECFOR,
    }
}
