/*
 * Item file kinds, each Description giving a file name, with ITENSMGVTXITENS (3) naming both
 * files.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// DefaultValue names ITENSMGV (2), though the type's zero value is TXITENS.
    /// </summary>
    [DefaultValue(ITENSMGV)]
    public enum TipoArquivoItemEnum
    {
        [Description("TXITENS.TXT")]
        TXITENS = 0,
        [Description("CADASTRO.TXT")]
        CADASTRO = 1,
        [Description("ITENSMGV.TXT")]
        ITENSMGV = 2,
        [Description("ITENSMGV.TXT + TXITENS.TXT")]
        ITENSMGVTXITENS = 3
    }
}
