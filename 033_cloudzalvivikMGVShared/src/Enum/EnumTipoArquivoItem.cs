/*
 * Item file formats described by file name; DefaultValue names ITENSMGV, while the enum's zero
 * value is TXITENS.
 */
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [DefaultValue(ITENSMGV)]
    public enum EnumTipoArquivoItem
    {
        [Description("TXITENS.TXT")]
        TXITENS,
        [Description("CADASTRO.TXT")]
        CADASTRO,
        [Description("ITENSMGV.TXT")]
        ITENSMGV,
        [Description("ITENSMGV.TXT + TXITENS.TXT")]
        ITENSMGVTXITENS
    }
}
