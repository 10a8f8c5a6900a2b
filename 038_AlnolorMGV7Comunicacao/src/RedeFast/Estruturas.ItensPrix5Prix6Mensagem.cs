/*
 * Declares fixed-size unsafe value layouts for item records and display messages, nested in the
 * partial class Estruturas. Each struct is a flat run of bytes and ints, and its field order sets
 * every byte offset, so a whole record maps onto one contiguous block. The MGV7-suffixed item
 * shapes hold every field as bytes. The PRIX shapes pack the same item codes into 4-byte ints and
 * use narrower price and day fields. No methods are declared here.
 */
namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    partial class Estruturas
    {
        /// <summary>
        /// Every field is a byte or a byte buffer, so there is no padding and the fields total 248
        /// bytes. Each offset is the running sum of the widths above it; for example,
        /// DescritivoLinha1 starts at 128 because 248 minus the 120 description bytes leaves 128.
        /// </summary>
        public unsafe struct BUFFER_ITEM_PRIX5_20000_MGV7
        {
            /// <summary>
            /// Item codes take six bytes each here, where the PRIX layouts use one 4-byte int.
            /// </summary>
            public fixed byte CodigoDoItem[6];
            public fixed byte Preco[6];
            public byte TipodePreco;
            public byte VersaoDoPreco;
            public fixed byte DiasDeValidade[3];
            public fixed byte DiasDeVenda[3];
            public fixed byte CodigoDoSom[6];
            public byte FlagDeImpressaoDataEmbalagem;
            public byte FlagDeImpressaoDataValidade;
            public byte FlagDeImpressaoDataVenda;
            public byte FlagDeImpressaoDataProducao;
            public fixed byte CodigoDaInfExtra[6];
            public fixed byte CodigoDaImagem[6];
            public fixed byte CodigoDaInfNutricional[6];
            public fixed byte CodigoDaTaraPreProgramada[6];
            public fixed byte CodigoDoFornecedor[6];
            public fixed byte CodigoEspecial[12];
            public fixed byte Lote[12];
            public fixed byte CodigoDaConservacao[6];
            public fixed byte CodigoDoFracionador[6];
            public fixed byte CodigoDoCampoExtra1[6];
            public fixed byte CodigoDoCampoExtra2[6];
            public fixed byte CodigoDoCampoExtra3[6];
            public fixed byte CodigoDoCampoExtra4[6];
            public fixed byte PrecoPromocional[6];
            public byte FlagSolicitaFornecedor;
            public byte FlagSolicitaTara;
            /// <summary>
            /// Fixed-buffer indexing is not range-checked, so writing more than 25 bytes by index
            /// spills into DescritivoLinha2.
            /// </summary>
            public fixed byte DescritivoLinha1[25];
            public fixed byte DescritivoLinha2[25];
            public fixed byte DescritivoLinha3[35];
            public fixed byte DescritivoLinha4[35];
        }

        /// <summary>
        /// Thirteen ints come first and take 52 bytes, followed by 149 bytes of byte fields, for
        /// 201 in all. Int alignment pads the struct to 204.
        /// </summary>
        public unsafe struct BUFFER_ITEM_PRIX5_20000_PRIX
        {
            public int CodigoDoItem;
            public int CodigoDoSom;
            public int CodigoDaInfExtra;
            public int CodigoDaImagem;
            public int CodigoDaInfNutricional;
            public int CodigoDaTaraPreProgramada;
            public int CodigoDoFornecedor;
            public int CodigoDaConservacao;
            public int CodigoDoFracionador;
            public int CodigoDoCampoExtra1;
            public int CodigoDoCampoExtra2;
            public int CodigoDoCampoExtra3;
            public int CodigoDoCampoExtra4;
            public byte Depto;
            public byte VersaoDoPreco;
            public byte FlagStatus;
            public byte FlagStatusReserva;
            /// <summary>
            /// Price is three bytes here, against six in the MGV7 layouts, and the day counts below
            /// drop from three bytes to two. A value moved between the layouts must fit the
            /// narrower width.
            /// </summary>
            public fixed byte Preco[3];
            public fixed byte DiasDeValidade[2];
            public fixed byte DiasDeVenda[2];
            public fixed byte DataProducao[3];
            public fixed byte CodigoEspecial[6];
            public fixed byte Lote[6];

            public fixed byte PrecoPromocional[3];
            public fixed byte DescritivoLinha1[25];
            public fixed byte DescritivoLinha2[25];
            public fixed byte DescritivoLinha3[35];
            public fixed byte DescritivoLinha4[35];
        }



        /// <summary>
        /// This matches BUFFER_ITEM_PRIX5_20000_PRIX except that CodigoMidia follows the thirteen
        /// code ints. That shifts every later field by four bytes, giving 205 bytes of fields
        /// padded to 208.
        /// </summary>
        public unsafe struct BUFFER_ITEM_PRIX6
        {
            public int CodigoDoItem;
            public int CodigoDoSom;
            public int CodigoDaInfExtra;
            public int CodigoDaImagem;
            public int CodigoDaInfNutricional;
            public int CodigoDaTaraPreProgramada;
            public int CodigoDoFornecedor;
            public int CodigoDaConservacao;
            public int CodigoDoFracionador;
            public int CodigoDoCampoExtra1;
            public int CodigoDoCampoExtra2;
            public int CodigoDoCampoExtra3;
            public int CodigoDoCampoExtra4;
            public int CodigoMidia;
            public byte Depto;
            public byte VersaoDoPreco;
            public byte FlagStatus;
            public byte FlagStatusReserva;
            public fixed byte Preco[3];
            public fixed byte DiasDeValidade[2];
            public fixed byte DiasDeVenda[2];
            public fixed byte DataProducao[3];
            public fixed byte CodifixedgoEspecial[6];
            public fixed byte Lote[6];
            public fixed byte PrecoPromocional[3];
            public fixed byte DescritivoLinha1[25];
            public fixed byte DescritivoLinha2[25];
            public fixed byte DescritivoLinha3[35];
            public fixed byte DescritivoLinha4[35];
        }

        /// <summary>
        /// This mirrors BUFFER_ITEM_PRIX5_20000_MGV7 with three changes: Preco3 takes the six bytes
        /// where CodigoDoSom sat, CodigoDaMidia adds six bytes before PrecoPromocional, and
        /// CodigoDepto adds one byte at the end. The total is 248 + 6 + 1 = 255 bytes.
        /// </summary>
        public unsafe struct BUFFER_ITEM_PRIX6_MGV7
        {
            public fixed byte CodigoDoItem[6];
            public fixed byte Preco[6];
            public byte TipodePreco;
            public byte VersaoDoPreco;
            public fixed byte DiasDeValidade[3];
            public fixed byte DiasDeVenda[3];
            public fixed byte Preco3[6];
            public byte FlagDeImpressaoDataEmbalagem;
            public byte FlagDeImpressaoDataValidade;
            public byte FlagDeImpressaoDataVenda;
            public byte FlagDeImpressaoDataProducao;
            public fixed byte CodigoDaInfExtra[6];
            public fixed byte CodigoDaImagem[6];
            public fixed byte CodigoDaInfNutricional[6];
            public fixed byte CodigoDaTaraPreProgramada[6];
            public fixed byte CodigoDoFornecedor[6];
            public fixed byte CodigoEspecial[12];
            public fixed byte Lote[12];
            public fixed byte CodigoDaConservacao[6];
            public fixed byte CodigoDoFracionador[6];
            public fixed byte CodigoDoCampoExtra1[6];
            public fixed byte CodigoDoCampoExtra2[6];
            public fixed byte CodigoDoCampoExtra3[6];
            public fixed byte CodigoDoCampoExtra4[6];
            public fixed byte CodigoDaMidia[6];
            public fixed byte PrecoPromocional[6];
            public byte FlagSolicitaFornecedor;
            public byte FlagSolicitaTara;
            public fixed byte DescritivoLinha1[25];
            public fixed byte DescritivoLinha2[25];
            public fixed byte DescritivoLinha3[35];
            public fixed byte DescritivoLinha4[35];
            /// <summary>
            /// As the last field, CodigoDepto sits at offset 254, after the descriptions. In the
            /// PRIX layouts, Depto instead precedes the price.
            /// </summary>
            public byte CodigoDepto;
        }

        /// <summary>
        /// A 62-byte record made of two single bytes followed by 60 bytes of message text.
        /// </summary>
        public unsafe struct BUFFER_MENSAGEM
        {
            public byte CodigoMensagem;
            public byte Status;
            public fixed byte Mensagem[60];
        }

        public unsafe partial struct BUFFER_MENSAGEM_H7
        {
            /// <summary>
            /// The fields in this part total 68 bytes. TextoRGB and FundoRGB place six bytes before
            /// Mensagem, so Mensagem starts at offset 8 here against offset 2 in BUFFER_MENSAGEM.
            /// </summary>
            public byte CodigoMensagem;
            public byte Status;
            public fixed byte TextoRGB[3];
            public fixed byte FundoRGB[3];
            public fixed byte Mensagem[60];
        }
    }
}
