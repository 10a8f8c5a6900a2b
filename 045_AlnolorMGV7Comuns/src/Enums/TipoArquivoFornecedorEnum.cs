/*
 * Supplier file kinds; the first two carry their file names in Description, and DefaultValue names
 * TXFORN, which is also the zero value.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(TXFORN)]
    public enum TipoArquivoFornecedorEnum
    {
        [Description("TXFORN.TXT")]
        TXFORN = 0,
        [Description("RECFOR.TXT")]
        RECFOR = 1,
        /// <summary>
        /// Values from here count on from 2, reaching 13 for mgv6.
        /// </summary>
        Layout1,
        Recepcao,
        PadraoMGV,
        Todos,
        FornecedorMGV,
        FornecedorMGVPlus,
        Fornecedor,
        Receituario,
        Recebimento,
        sgpWindowsVarejo,
        Arvore,
        mgv6,
    }
}
