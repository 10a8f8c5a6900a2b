/*
 * Declares the constants and fixed-size struct layouts for the RedeFast messages and text buffers,
 * with no methods. Each struct lays out bytes with no padding, so its memory can be mapped byte
 * for byte onto a message. The constants give line counts and bytes per line, and the buffer sizes
 * are built from them. Several text buffers come in a base form with two- and four-byte count and
 * code fields, an MGV7 form with six-byte fields and a PRIX form with int fields. Each has
 * matching EXCLUIR layouts that carry only the code.
 */
namespace Alnolor.MGV7.Comunicacao.RedeFast
{
  internal partial class Estruturas
  {
    public const int QTD_MENSAGENS = 10;
    public const int TAMANHO_MENSAGEM = 60;
    public const int TAMANHO_MENSAGEM_H7 = 150;
    public const int MAX_NUM_LINHAS_IE = 15;
    public const int MAX_NUM_LINHAS_IE_20L = 20;
    /// <summary>
    /// Every BYTES_LINHA_* constant and TAMANHO_TEXTO_GENERICO is 56, so a text area for N lines
    /// takes N × 56 bytes; for example 15 IE lines need 840 bytes and the 20-line variant needs
    /// 1120.
    /// </summary>
    public const int BYTES_LINHA_IE = 56;
    public const int NUM_BYTES_PRECO_FORMATADO = 6;
    public const int MAX_NUM_LINHAS_FORNECEDOR = 5;
    public const int BYTES_LINHA_FORNECEDOR = 56;
    public const int MAX_NUM_LINHAS_FRACIONADOR = 3;
    public const int BYTES_LINHA_FRACIONADOR = 56;
    public const int MAX_NUM_LINHAS_FRACIONADOR_5L = 5;
    public const int MAX_NUM_LINHAS_CONSERVACAO = 3;
    public const int MAX_NUM_LINHAS_CONSERVACAO_10L = 10;
    public const int BYTES_LINHA_CONSERVACAO = 56;
    public const int MAX_NUM_LINHAS_EXTRA1 = 3;
    public const int MAX_NUM_LINHAS_EXTRA1_5L = 5;
    public const int BYTES_LINHA_EXTRA1 = 56;
    public const int MAX_NUM_LINHAS_EXTRA2 = 3;
    public const int MAX_NUM_LINHAS_EXTRA2_5L = 5;
    public const int BYTES_LINHA_EXTRA2 = 56;
    public const int TAMANHO_TEXTO_GENERICO = 56;
    public const int QTD_LINHAS_TEXTO_GENERICO = 6;
    public const int QTD_CAMPOS_ETIQUETA_FIXO = 48;
    public const int QTD_CAMPOS_ETIQUETA_20000 = 38;
    public const int QTD_CAMPOS_ETIQUETA_FLEX = 14;
    public const int QTD_CAMPOS_ETIQUETA_LINHA = 20;
    public const int QTD_CAMPOS_ETIQUETA_TEXTO = 22;
    public const int QTD_TARAS = 100;
    public const int QTD_TARAS_250 = 250;
    public const int QTD_TECLAS_P5 = 60;
    public const int QTD_TECLADO_P5 = 3;
    public const int QTD_TECLAS_P4 = 56;
    public const int QTD_TECLADO_P4 = 3;
    public const int MAX_FRAME_IMAGEM = 320;
    public const int MAX_NUM_LINHAS_EXTRA3 = 5;
    public const int BYTES_LINHA_EXTRA3 = 56;
    public const int MAX_NUM_LINHAS_EXTRA4 = 5;
    public const int BYTES_LINHA_EXTRA4 = 56;
    public const int BYTES_LINHA_DESCRITIVO_PRIX5_20000 = 25;
    public const int BYTES_LINHA_NOVA_DESCRITIVO_PRIX5_20000 = 35;
    public const int SIZEOF_CAMPO_ADICIONAL_MGV = 7;
    public const int QTDE_VETOR_CAMPO_ADD_IN_MGV = 56;
    public const int HB_QtdPalavraGravidadeAlnolor = 32;
    public const int HB_QtdLatitudeEscolhida = 2;
    public const int HB_QtdAltitudeEscolhida = 4;
    public const int HB_QtdRegiaoEscolhida = 2;
    public const int H34PC_QtdBytesDados = 10;
    public const int H34PC_QtdDados = 24000;
    public const int H34PC_QtdNumeroFrameGeral = 5;
    public const int H34PC_QtdIdentificacaoHardKey = 15;
    public const int H34B_QtdIdentificacaoHardKey = 15;
    public const int H34B_QtdPalavraAlnolor = 32;
    public const int H34B_QtdDados = 24000;

    /// <summary>
    /// Pack = 1 removes all padding, so the struct is 1+1+6+6+6+4+1+3 = 28 bytes. Each field starts
    /// right after the previous one, so Quant is at byte 8, Transacoes at 20 and AzrPwr at 25.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct BALANCA_ACUMULADO_GERAL_F3_NOVO
    {
      public byte TipoNumeroMensagem;
      public byte Bcc;
      /// <summary>
      /// A ByValArray field is marshalled inline as exactly SizeConst elements, and a managed array
      /// of another length makes marshalling fail, so allocate each array at its declared size
      /// before converting.
      /// </summary>
      [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
      public byte[] Peso;
      [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
      public byte[] Quant;
      [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
      public byte[] Preco;
      [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
      public byte[] Transacoes;
      public byte SinalAzrPwr;
      [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
      public byte[] AzrPwr;
    }

    /// <summary>
    /// Four single-byte header fields are followed by 20 inline ITEM_ACUMULADO records, so the
    /// total size is 4 plus 20 times that record's size.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct BALANCA_ACUMULADO_ITEM_NOVO
    {
      public byte TipoNumeroMensagem;
      public byte Bcc;
      public byte Continuacao;
      public byte NumeroBuffersConcatenados;
      [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
      public Estruturas.ITEM_ACUMULADO[] itensAcumulados;
    }

    /// <summary>
    /// Two 24-entry VALOR_HORA arrays follow a three-byte header with no gap, so etiquetasOntem
    /// starts at 3 + 24 × the size of VALOR_HORA.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct BALANCA_ETIQUETAS_HORA
    {
      public byte TipoNumeroMensagem;
      public byte Bcc;
      public byte NumeroBuffersConcatenados;
      [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24)]
      public Estruturas.VALOR_HORA[] etiquetasHoje;
      [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24)]
      public Estruturas.VALOR_HORA[] etiquetasOntem;
    }

    /// <summary>
    /// MaiorSobrecarga is one inline VALOR_SOBRECARGA at byte 6, after the 2-byte header and 4-byte
    /// count. The 20-entry array therefore begins at 6 plus one record's size.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct BALANCA_SOBRECARGA
    {
      public byte TipoNumeroMensagem;
      public byte Bcc;
      [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
      public byte[] NumeroSobrecargas;
      public Estruturas.VALOR_SOBRECARGA MaiorSobrecarga;
      [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
      public Estruturas.VALOR_SOBRECARGA[] ValoresSobrecargas;
    }

    /// <summary>
    /// Has the same byte layout as BALANCA_ETIQUETAS_HORA; only the field names differ.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct BALANCA_TRANSACOES_HORA
    {
      public byte TipoNumeroMensagem;
      public byte Bcc;
      public byte NumeroBuffersConcatenados;
      [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24)]
      public Estruturas.VALOR_HORA[] transacoesHoje;
      [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24)]
      public Estruturas.VALOR_HORA[] transacoesOntem;
    }

    /// <summary>
    /// Fixed buffers keep the arrays inside the struct itself, so no MarshalAs attributes are
    /// needed, but the fields can only be read in an unsafe context. C#'s default sequential layout
    /// applies, and since every field is a byte the struct is 2 + 4 + 168 = 174 bytes.
    /// </summary>
    public unsafe struct BUFFER_CONSERVACAO
    {
      public fixed byte NumeroDeLinhasConservacao[2];
      public fixed byte CodigoDaConservacao[4];
      /// <summary>
      /// 168 = MAX_NUM_LINHAS_CONSERVACAO (3) × BYTES_LINHA_CONSERVACAO (56).
      /// </summary>
      public fixed byte LinhasConservacao[168];
    }

    /// <summary>
    /// The delete layout carries only the code, at the same four-byte width as BUFFER_CONSERVACAO's
    /// code field.
    /// </summary>
    public unsafe struct BUFFER_CONSERVACAO_EXCLUIR
    {
      public fixed byte CodigoDaConservacao[4];
    }

    public unsafe struct BUFFER_CONSERVACAO_EXCLUIR_MGV7
    {
      public fixed byte CodigoDaConservacao[6];
    }

    /// <summary>
    /// PRIX delete layouts hold the code as a binary int rather than a byte array, so it has to be
    /// converted, not copied, from the byte-array variants.
    /// </summary>
    public struct BUFFER_CONSERVACAO_EXCLUIR_PRIX
    {
      public int CodigoDaConservacao;
    }

    /// <summary>
    /// The MGV7 form widens count and code to six bytes each and holds 560 =
    /// MAX_NUM_LINHAS_CONSERVACAO_10L (10) × 56 bytes of lines, 572 bytes in all.
    /// </summary>
    public unsafe struct BUFFER_CONSERVACAO_MGV7
    {
      public fixed byte NumeroDeLinhasConservacao[6];
      public fixed byte CodigoDaConservacao[6];
      public fixed byte LinhasConservacao[560];
    }

    /// <summary>
    /// PRIX puts the code before the line count, the reverse of the byte-array forms, so field
    /// order cannot be carried across variants. The ints sit at offsets 0 and 4, so there is no
    /// padding and the struct is 4 + 4 + 168 = 176 bytes.
    /// </summary>
    public unsafe struct BUFFER_CONSERVACAO_PRIX
    {
      public int CodigoDaConservacao;
      public int NumeroDeLinhasConservacao;
      public fixed byte LinhasConservacao[168];
    }

    /// <summary>
    /// Has the same 2 + 4 + 168 shape as BUFFER_CONSERVACAO; 168 = MAX_NUM_LINHAS_EXTRA1 (3) ×
    /// BYTES_LINHA_EXTRA1 (56).
    /// </summary>
    public unsafe struct BUFFER_EXTRA1
    {
      public fixed byte NumeroDeLinhasExtra1[2];
      public fixed byte CodigoDoExtra1[4];
      public fixed byte LinhasExtra1[168];
    }

    public unsafe struct BUFFER_EXTRA1_EXCLUIR
    {
      public fixed byte CodigoDoExtra1[4];
    }

    public unsafe struct BUFFER_EXTRA1_EXCLUIR_MGV7
    {
      public fixed byte CodigoDoExtra1[6];
    }

    public struct BUFFER_EXTRA1_EXCLUIR_PRIX
    {
      public int CodigoDoExtra1;
    }

    public unsafe struct BUFFER_EXTRA1_MGV7
    {
      public fixed byte NumeroDeLinhasExtra1[6];
      public fixed byte CodigoDoExtra1[6];
      /// <summary>
      /// 280 = MAX_NUM_LINHAS_EXTRA1_5L (5) × 56, so the MGV7 extra text has room for two more
      /// lines than the base layout's 168 bytes.
      /// </summary>
      public fixed byte LinhasExtra1[280];
    }

    public unsafe struct BUFFER_EXTRA1_PRIX
    {
      public int CodigoDoExtra1;
      public int NumeroDeLinhasExtra1;
      public fixed byte LinhasExtra1[280];
    }

    /// <summary>
    /// Matches BUFFER_EXTRA1 byte for byte; only the field names differ.
    /// </summary>
    public unsafe struct BUFFER_EXTRA2
    {
      public fixed byte NumeroDeLinhasExtra2[2];
      public fixed byte CodigoDoExtra2[4];
      public fixed byte LinhasExtra2[168];
    }

    public unsafe struct BUFFER_EXTRA2_EXCLUIR
    {
      public fixed byte CodigoDoExtra2[4];
    }

    public unsafe struct BUFFER_EXTRA2_EXCLUIR_MGV7
    {
      public fixed byte CodigoDoExtra2[6];
    }

    public struct BUFFER_EXTRA2_EXCLUIR_PRIX
    {
      public int CodigoDoExtra2;
    }

    public unsafe struct BUFFER_EXTRA2_MGV7
    {
      public fixed byte NumeroDeLinhasExtra2[6];
      public fixed byte CodigoDoExtra2[6];
      public fixed byte LinhasExtra2[280];
    }

    public unsafe struct BUFFER_EXTRA2_PRIX
    {
      public int CodigoDoExtra2;
      public int NumeroDeLinhasExtra2;
      public fixed byte LinhasExtra2[280];
    }

    /// <summary>
    /// Extra3 and Extra4 here have MGV7 and PRIX forms, and their 280-byte areas equal
    /// MAX_NUM_LINHAS_EXTRA3 or EXTRA4 (5) × 56.
    /// </summary>
    public unsafe struct BUFFER_EXTRA3_EXCLUIR_MGV7
    {
      public fixed byte CodigoDoExtra3[6];
    }

    public struct BUFFER_EXTRA3_EXCLUIR_PRIX
    {
      public int CodigoDoExtra3;
    }

    public unsafe struct BUFFER_EXTRA3_MGV7
    {
      public fixed byte NumeroDeLinhasExtra3[6];
      public fixed byte CodigoDoExtra3[6];
      public fixed byte LinhasExtra3[280];
    }

    public unsafe struct BUFFER_EXTRA3_PRIX
    {
      public int CodigoDoExtra3;
      public int NumeroDeLinhasExtra3;
      public fixed byte LinhasExtra3[280];
    }

    public unsafe struct BUFFER_EXTRA4_EXCLUIR_MGV7
    {
      public fixed byte CodigoDoExtra4[6];
    }

    public struct BUFFER_EXTRA4_EXCLUIR_PRIX
    {
      public int CodigoDoExtra4;
    }

    public unsafe struct BUFFER_EXTRA4_MGV7
    {
      public fixed byte NumeroDeLinhasExtra4[6];
      public fixed byte CodigoDoExtra4[6];
      public fixed byte LinhasExtra4[280];
    }

    public unsafe struct BUFFER_EXTRA4_PRIX
    {
      public int CodigoDoExtra4;
      public int NumeroDeLinhasExtra4;
      public fixed byte LinhasExtra4[280];
    }

    /// <summary>
    /// Unlike the base conservacao, extra and fracionador layouts, the base fornecedor buffer holds
    /// 280 = MAX_NUM_LINHAS_FORNECEDOR (5) × BYTES_LINHA_FORNECEDOR (56) line bytes, for 286 bytes
    /// in all.
    /// </summary>
    public unsafe struct BUFFER_FORNECEDOR
    {
      public fixed byte NumeroDeLinhasFornecedor[2];
      public fixed byte CodigoDoFornecedor[4];
      public fixed byte LinhasFornecedor[280];
    }

    public unsafe struct BUFFER_FORNECEDOR_MGV7
    {
      public fixed byte NumeroDeLinhasFornecedor[6];
      public fixed byte CodigoDoFornecedor[6];
      public fixed byte LinhasFornecedor[280];
    }

    /// <summary>
    /// Code and count as ints, then 280 line bytes, give 288 bytes without padding.
    /// </summary>
    public unsafe struct BUFFER_FORNECEDOR_PRIX
    {
      public int CodigoDoFornecedor;
      public int NumeroDeLinhasFornecedor;
      public fixed byte LinhasFornecedor[280];
    }

    /// <summary>
    /// The name shortens FORNECEDOR to FORN, but the code width still matches the four-byte code in
    /// BUFFER_FORNECEDOR.
    /// </summary>
    public unsafe struct BUFFER_FORN_EXCLUIR
    {
      public fixed byte CodigoDoFornecedor[4];
    }

    public unsafe struct BUFFER_FORN_EXCLUIR_MGV7
    {
      public fixed byte CodigoDoFornecedor[6];
    }

    public struct BUFFER_FORN_EXCLUIR_PRIX
    {
      public int CodigoDoFornecedor;
    }

    public unsafe struct BUFFER_FRACIONADOR
    {
      public fixed byte NumeroDeLinhasFracionador[2];
      public fixed byte CodigoDoFracionador[4];
      /// <summary>
      /// 168 = MAX_NUM_LINHAS_FRACIONADOR (3) × BYTES_LINHA_FRACIONADOR (56); the five-line count
      /// in MAX_NUM_LINHAS_FRACIONADOR_5L would need 280 bytes.
      /// </summary>
      public fixed byte LinhasFracionador[168];
    }

    public unsafe struct BUFFER_FRACIONADOR_EXCLUIR
    {
      public fixed byte CodigoDoFracionador[4];
    }

    public unsafe struct BUFFER_FRACIONADOR_EXCLUIR_MGV7
    {
      public fixed byte CodigoDoFracionador[6];
    }

    public struct BUFFER_FRACIONADOR_EXCLUIR_PRIX
    {
      public int CodigoDoFracionador;
    }
  }
}
