/*
 * Declares fixed-shape byte records nested in the partial Estruturas class: one item record and
 * several nutrition-information records. Structs use sequential layout by default, and these
 * fields are almost all single bytes or inline fixed byte arrays. Field order therefore fixes each
 * byte's offset, and inserting, removing or resizing a field moves every field after it. The small
 * nested structs under BUFFER_INF_NUTRI_NOVA_MGV7 are padded byte blocks whose width comes from
 * StructLayout Size, not from their one declared byte. None of these types has methods; they only
 * describe memory shapes.
 */
using System.Runtime.InteropServices;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
  internal partial class Estruturas
  {
    public unsafe partial struct BUFFER_ITEM
    {
      /// <summary>
      /// The unsafe modifier on this struct is required because its fixed byte arrays further down
      /// can only be declared and indexed in an unsafe context.
      /// </summary>
      public Estruturas.BUFFER_ITEM.aw CodigoDoItem;
      public Estruturas.BUFFER_ITEM.be Preco;
      public byte TipodePreco;
      public byte VersaoDoPreco;
      public Estruturas.BUFFER_ITEM.bb DiasDeValidade;
      public Estruturas.BUFFER_ITEM.bc DiasDeVenda;
      public Estruturas.BUFFER_ITEM.ax CodigoDoSom;
      public byte FlagDeImpressaoDataEmbalagem;
      public byte FlagDeImpressaoDataValidade;
      public byte FlagDeImpressaoDataVenda;
      public byte FlagDeImpressaoDataProducao;
      /// <summary>
      /// Fixed buffers are stored inline, so CodigoDaInfExtra takes 6 bytes in place rather than a
      /// reference, and indexing it is not bounds-checked.
      /// </summary>
      public fixed byte CodigoDaInfExtra[6];
      public fixed byte CodigoDaImagem[4];
      public fixed byte CodigoDaInfNutricional[4];
      public fixed byte CodigoDaTaraPreProgramada[3];
      public fixed byte CodigoDoFornecedor[4];
      public Estruturas.BUFFER_ITEM.ay CodigoEspecial;
      public Estruturas.BUFFER_ITEM.bd Lote;
      public Estruturas.BUFFER_ITEM.az DescritivoLinha1;
      public Estruturas.BUFFER_ITEM.ba DescritivoLinha2;
    }

    public partial struct BUFFER_INF_NUTRI_NOVA_MGV7
    {
      /// <summary>
      /// Size = 3 reserves three bytes even though only one byte field is declared;
      /// FixedElementField names the first byte, and the other two are reached through a pointer
      /// taken from its address.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Size = 3)]
      public struct ok
      {
        public byte FixedElementField;
      }

      [StructLayout(LayoutKind.Sequential, Size = 3)]
      public struct ol
      {
        public byte FixedElementField;
      }

      [StructLayout(LayoutKind.Sequential, Size = 3)]
      public struct om
      {
        public byte FixedElementField;
      }

      /// <summary>
      /// Unlike its 3-byte neighbours, oo is only 2 bytes wide.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Size = 2)]
      public struct oo
      {
        public byte FixedElementField;
      }

      [StructLayout(LayoutKind.Sequential, Size = 3)]
      public struct op
      {
        public byte FixedElementField;
      }

      [StructLayout(LayoutKind.Sequential, Size = 3)]
      public struct oq
      {
        public byte FixedElementField;
      }

      [StructLayout(LayoutKind.Sequential, Size = 3)]
      public struct os
      {
        public byte FixedElementField;
      }

      [StructLayout(LayoutKind.Sequential, Size = 3)]
      public struct ot
      {
        public byte FixedElementField;
      }

      [StructLayout(LayoutKind.Sequential, Size = 3)]
      public struct ou
      {
        public byte FixedElementField;
      }

      [StructLayout(LayoutKind.Sequential, Size = 3)]
      public struct ov
      {
        public byte FixedElementField;
      }

      [StructLayout(LayoutKind.Sequential, Size = 3)]
      public struct ow
      {
        public byte FixedElementField;
      }

      [StructLayout(LayoutKind.Sequential, Size = 3)]
      public struct ox
      {
        public byte FixedElementField;
      }

      /// <summary>
      /// Widths grow here: oy is 4 bytes and oz below is 5.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Size = 4)]
      public struct oy
      {
        public byte FixedElementField;
      }

      [StructLayout(LayoutKind.Sequential, Size = 5)]
      public struct oz
      {
        public byte FixedElementField;
      }

      /// <summary>
      /// pa and pb are both 4 bytes wide.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Size = 4)]
      public struct pa
      {
        public byte FixedElementField;
      }

      [StructLayout(LayoutKind.Sequential, Size = 4)]
      public struct pb
      {
        public byte FixedElementField;
      }
    }

    /// <summary>
    /// Every field is a byte or a byte array, so no alignment padding appears and the struct is
    /// exactly the sum of its fields: 81 bytes of named fields plus the 56-byte tail, 137 bytes in
    /// total.
    /// </summary>
    public unsafe struct BUFFER_INF_NUTRI_RDC_429_MGV
    {
      public fixed byte codigoDaInfNutricional[6];
      public byte Tipo;
      public fixed byte porcaoEmbalagem[3];
      public fixed byte porcao[3];
      /// <summary>
      /// unidadePorcao sits at byte offset 13, after 6 code bytes, the 1-byte Tipo and two 3-byte
      /// portion fields.
      /// </summary>
      public byte unidadePorcao;
      public byte medidaCaseira;
      public fixed byte valorEnergetico[4];
      public byte valorEnergeticoPerc;
      public fixed byte carboidratos[4];
      public byte carboidratosPerc;
      public fixed byte acucares[4];
      public fixed byte acucaresAdicionados[4];
      public byte acucaresAdicionadosPerc;
      public fixed byte proteinas[4];
      public byte proteinasPerc;
      public fixed byte gordtotais[4];
      public byte gordtotaisPerc;
      public fixed byte gordsaturadas[3];
      public byte gordsaturadasPerc;
      public fixed byte gordtrans[3];
      public byte gordtransPerc;
      public fixed byte fibra[3];
      public byte fibraPerc;
      public fixed byte sodio[5];
      public byte sodioperc;
      /// <summary>
      /// These three single-byte entries fall at offsets 62, 63 and 64.
      /// </summary>
      public byte altoAcucar;
      public byte altoGorduraSaturada;
      public byte altoSodio;
      public fixed byte lactose[5];
      public fixed byte galactose[5];
      /// <summary>
      /// qtdeCampoAdicionais sits at offset 75, directly after the two 5-byte lactose and galactose
      /// arrays.
      /// </summary>
      public byte qtdeCampoAdicionais;
      public byte calculoAutomaticoPorcao;
      public byte fracaoMedidaCaseira;
      public byte imprimeLactoseEGalactose;
      public byte numeradorFracaoMedidaCaseiraPersonalizada;
      public byte denominadorFracaoMedidaCaseiraPersonalizada;
      /// <summary>
      /// camposAdicionais starts at offset 81 and is the last field, ending at byte 137.
      /// </summary>
      public fixed byte camposAdicionais[56];
    }

    /// <summary>
    /// Totals 68 bytes: 22 fields, ending with AltoEm at offset 67.
    /// </summary>
    public unsafe struct BUFFER_INF_NUTRI_URUGUAI
    {
      public fixed byte CodigoDaInfNutricional[6];
      public fixed byte QuantidadeUnidadeDaPorcao[4];
      /// <summary>
      /// The household measure is split into a 2-byte integer part at offset 10 and a 1-byte
      /// decimal part at offset 12.
      /// </summary>
      public fixed byte ParteInteiraDaMedidaCaseira[2];
      public byte ParteDecimalDaMedidaCaseira;
      public byte MedidaCaseira;
      public fixed byte ValorEnergetico[4];
      /// <summary>
      /// ValorEnergeticoJ follows ValorEnergetico directly, at offsets 14 and 18.
      /// </summary>
      public fixed byte ValorEnergeticoJ[4];
      public fixed byte PorcentagemValorEnergetico[3];
      public fixed byte Carboidratos[4];
      public fixed byte PorcentagemCarboidratos[3];
      public fixed byte Proteinas[3];
      public fixed byte PorcentagemProteinas[3];
      public fixed byte GorduraTotal[3];
      public fixed byte PorcentagemGorduraTotal[3];
      public fixed byte GorduraSaturada[3];
      public fixed byte PorcentagemGorduraSaturada[3];
      public fixed byte GorduraTrans[3];
      public fixed byte FibraAlimentar[3];
      public fixed byte PorcentagemFibraAlimentar[3];
      public fixed byte Sodio[5];
      public fixed byte PorcentagemSodio[3];
      public byte AltoEm;
    }

    /// <summary>
    /// This struct has the same field sizes in the same order as BUFFER_INF_NUTRI_URUGUAI, so both
    /// are 68 bytes and every offset matches; only the last field's name differs (Alto_Em here,
    /// AltoEm there).
    /// </summary>
    public unsafe struct BUFFER_INF_NUTRI_URUGUAI_MGV7
    {
      public fixed byte CodigoDaInfNutricional[6];
      public fixed byte QuantidadeUnidadeDaPorcao[4];
      public fixed byte ParteInteiraDaMedidaCaseira[2];
      public byte ParteDecimalDaMedidaCaseira;
      public byte MedidaCaseira;
      public fixed byte ValorEnergetico[4];
      public fixed byte ValorEnergeticoJ[4];
      public fixed byte PorcentagemValorEnergetico[3];
      public fixed byte Carboidratos[4];
      public fixed byte PorcentagemCarboidratos[3];
      public fixed byte Proteinas[3];
      public fixed byte PorcentagemProteinas[3];
      public fixed byte GorduraTotal[3];
      public fixed byte PorcentagemGorduraTotal[3];
      public fixed byte GorduraSaturada[3];
      public fixed byte PorcentagemGorduraSaturada[3];
      public fixed byte GorduraTrans[3];
      public fixed byte FibraAlimentar[3];
      public fixed byte PorcentagemFibraAlimentar[3];
      /// <summary>
      /// Sodio is 5 bytes at offset 59, one of the widest numeric fields in this record.
      /// </summary>
      public fixed byte Sodio[5];
      public fixed byte PorcentagemSodio[3];
      public byte Alto_Em;
    }
  }
}
