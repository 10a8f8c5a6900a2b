/*
 * Declares fixed-size, byte-packed record layouts for item data: one item-code record for each of
 * three deletion variants, and three full item records. The full records differ in how wide the
 * nutrition code is and in which trailing fields they carry. With sequential layout and Pack = 1,
 * each field sits directly after the previous one with no padding. A struct's size is therefore
 * the plain sum of its field widths. That makes these layouts suitable for copying byte-for-byte
 * to or from a raw buffer.
 */
using System.Runtime.InteropServices;
using Alnolor.MGV7.Comunicacao.RedeFast;

#nullable disable
namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    internal partial class Estruturas
    {
        public partial struct BUFFER_ITEM
        {
        }

        /// <summary>
        /// Holds only a 6-byte item code, so the struct is exactly 6 bytes. Fixed buffers need the
        /// unsafe modifier.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public unsafe struct BUFFER_ITEM_EXCLUIR
        {
            public fixed byte CodigoDoItem[6];
        }

        /// <summary>
        /// Totals 4 bytes, because the item code here is a binary int rather than a byte array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct BUFFER_ITEM_EXCLUIR_PRIX
        {
            /// <summary>
            /// Stored in the running machine's byte order when the struct's memory is copied as raw
            /// bytes.
            /// </summary>
            public int CodigoDoItem;
        }

        /// <summary>
        /// Has the same 6-byte layout as BUFFER_ITEM_EXCLUIR but is a distinct type, so the two
        /// variants cannot be swapped without a conversion.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public unsafe struct BUFFER_ITEM_EXCLUIR_MGV7
        {
            public fixed byte CodigoDoItem[6];
        }

        /// <summary>
        /// The widths add up to 132 bytes. For example, the item code and price give 12, and the
        /// fields through Lote give 75.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public unsafe struct BUFFER_ITEM_NOVA_NUTRICIONAL
        {
            public fixed byte CodigoDoItem[6];
            public fixed byte Preco[6];
            public byte TipodePreco;
            public byte VersaoDoPreco;
            public fixed byte DiasDeValidade[3];
            public fixed byte DiasDeVenda[3];
            public fixed byte CodigoDoSom[4];
            public byte FlagDeImpressaoDataEmbalagem;
            public byte FlagDeImpressaoDataValidade;
            public byte FlagDeImpressaoDataVenda;
            public byte FlagDeImpressaoDataProducao;
            public fixed byte CodigoDaInfExtra[6];
            public fixed byte CodigoDaImagem[4];
            /// <summary>
            /// Is 6 bytes wide here but 4 bytes in BUFFER_ITEM_PRIX4FLEX_PRIX5, so every later
            /// offset differs between the two layouts.
            /// </summary>
            public fixed byte CodigoDaInfNutricional[6];
            public fixed byte CodigoDaTaraPreProgramada[3];
            public fixed byte CodigoDoFornecedor[4];
            public fixed byte CodigoEspecial[12];
            public fixed byte Lote[12];
            public fixed byte Preco3[6];
            public byte CodigoDepto;
            /// <summary>
            /// Each description line takes exactly 25 bytes. The struct adds no length prefix or
            /// terminator.
            /// </summary>
            public fixed byte DescritivoLinha1[25];
            public fixed byte DescritivoLinha2[25];
        }

        /// <summary>
        /// Totals 147 bytes. Lote ends at offset 73, and the four 4-byte codes, the 6-byte
        /// promotional price and the two flags bring it to 97 before the two 25-byte lines.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public unsafe struct BUFFER_ITEM_PRIX4FLEX_PRIX5
        {
            public fixed byte CodigoDoItem[6];
            public fixed byte Preco[6];
            public byte TipodePreco;
            public byte VersaoDoPreco;
            public fixed byte DiasDeValidade[3];
            public fixed byte DiasDeVenda[3];
            public fixed byte CodigoDoSom[4];
            public byte FlagDeImpressaoDataEmbalagem;
            public byte FlagDeImpressaoDataValidade;
            public byte FlagDeImpressaoDataVenda;
            public byte FlagDeImpressaoDataProducao;
            public fixed byte CodigoDaInfExtra[6];
            public fixed byte CodigoDaImagem[4];
            public fixed byte CodigoDaInfNutricional[4];
            public fixed byte CodigoDaTaraPreProgramada[3];
            public fixed byte CodigoDoFornecedor[4];
            public fixed byte CodigoEspecial[12];
            public fixed byte Lote[12];
            public fixed byte CodigoDaConservacao[4];
            public fixed byte CodigoDoFracionador[4];
            public fixed byte CodigoDoCampoExtra1[4];
            public fixed byte CodigoDoCampoExtra2[4];
            public fixed byte PrecoPromocional[6];
            public byte FlagSolicitaFornecedor;
            public byte FlagSolicitaTara;
            public fixed byte DescritivoLinha1[25];
            public fixed byte DescritivoLinha2[25];
        }

        /// <summary>
        /// Merges the two layouts above into 156 bytes: the 6-byte nutrition code, Preco3 and
        /// CodigoDepto, followed by the trailing fields of BUFFER_ITEM_PRIX4FLEX_PRIX5.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public unsafe struct BUFFER_ITEM_PRIX4FLEX_PRIX5_NOVA_NUTRICIONAL
        {
            public fixed byte CodigoDoItem[6];
            public fixed byte Preco[6];
            public byte TipodePreco;
            public byte VersaoDoPreco;
            public fixed byte DiasDeValidade[3];
            public fixed byte DiasDeVenda[3];
            public fixed byte CodigoDoSom[4];
            public byte FlagDeImpressaoDataEmbalagem;
            public byte FlagDeImpressaoDataValidade;
            public byte FlagDeImpressaoDataVenda;
            public byte FlagDeImpressaoDataProducao;
            public fixed byte CodigoDaInfExtra[6];
            public fixed byte CodigoDaImagem[4];
            public fixed byte CodigoDaInfNutricional[6];
            public fixed byte CodigoDaTaraPreProgramada[3];
            public fixed byte CodigoDoFornecedor[4];
            public fixed byte CodigoEspecial[12];
            public fixed byte Lote[12];
            public fixed byte Preco3[6];
            public byte CodigoDepto;
            /// <summary>
            /// Begins at offset 82 here, compared with 73 in BUFFER_ITEM_PRIX4FLEX_PRIX5. Code that
            /// reads these fields by offset must therefore pick the matching struct.
            /// </summary>
            public fixed byte CodigoDaConservacao[4];
            public fixed byte CodigoDoFracionador[4];
            public fixed byte CodigoDoCampoExtra1[4];
            public fixed byte CodigoDoCampoExtra2[4];
            public fixed byte PrecoPromocional[6];
            public byte FlagSolicitaFornecedor;
            public byte FlagSolicitaTara;
            public fixed byte DescritivoLinha1[25];
            public fixed byte DescritivoLinha2[25];
        }
    }
}
