/*
 * Declares the fixed byte layouts of message buffers. One is an image frame that the interop
 * marshaller copies through managed arrays. The others are extra-information, fractioner-text,
 * deletion and nutrition-table records built from fixed-size inline byte buffers, which need an
 * unsafe context. Since no struct here has methods and every field has a set width, each record's
 * memory image is its field widths laid end to end, so resizing or reordering a field moves every
 * later offset. The PRIX variants carry codes and line counts as native Int32 values, not byte
 * arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    internal partial class Estruturas
    {

        /// <summary>
        /// Pack = 1 removes all padding, so the struct marshals to 329 bytes: 2 code, 1 slot, 1
        /// bytes-per-line, 1 line-count, 2 X, 2 Y and 320 image bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BUFFER_IMAGEM
        {
            /// <summary>
            /// ByValArray embeds the array inline at a fixed length. Each such array must be
            /// allocated with its declared SizeConst elements before marshalling, because the
            /// marshaller rejects a shorter embedded array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Byte[] CodigoImagem;

            public Byte NumeroDoSlot;
            /// <summary>
            /// This and NumeroDeLinhasDoFrame are single bytes, each limited to 0–255. Nothing in
            /// the struct ties their product to Imagem's fixed 320 bytes.
            /// </summary>
            public Byte NumeroDeBytesEmCadaLinha;
            public Byte NumeroDeLinhasDoFrame;

            /// <summary>
            /// Each coordinate is split over two bytes. The byte order is set by whatever code
            /// fills the array, not by this declaration.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Byte[] PosicaoX;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Byte[] PosicaoY;

            /// <summary>
            /// The constant is evaluated at compile time: (7 × 40) + (8 × 5) = 280 + 40 = 320
            /// bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (7 * 40) + (8 * 5))]
            public Byte[] Imagem;
        }

        /// <summary>
        ///		mensagem para informacoes extras
        /// </summary>
        public struct BUFFER_INF_EXTRA
        {
            /// <summary>
            ///		numero de linhas
            /// </summary>
            public unsafe fixed Byte NumeroDeLinhas[2];

            /// <summary>
            ///     codigo da informacao extra 
            /// </summary>
            public unsafe fixed Byte CodigoDaInfExtra[6];

            /// <summary>
            ///     informacao extra 
            /// </summary>
            public unsafe fixed Byte InfoExtra[7 * 6 * 20];
        }
        /// <summary>
        ///		mensagem para informacoes extras
        /// </summary>

        public struct BUFFER_INF_EXTRA_MGV7
        {
            /// <summary>
            ///		numero de linhas
            /// </summary>
            public unsafe fixed Byte NumeroDeLinhas[6];

            /// <summary>
            ///     codigo da informacao extra 
            /// </summary>
            public unsafe fixed Byte CodigoDaInfExtra[6];

            /// <summary>
            ///     informacao extra 
            /// </summary>
            public unsafe fixed Byte InfoExtra[7 * 8 * 20];
        }
        /// <summary>
        ///		mensagem para informacoes extras
        /// </summary>
        public struct BUFFER_INF_EXTRA_PRIX
        {
            /// <summary>
            ///     codigo da informacao extra 
            /// </summary>
            public Int32 CodigoDaInfExtra;

            /// <summary>
            ///		numero de linhas
            /// </summary>
            public Int32 NumeroDeLinhas;

            /// <summary>
            ///     informacao extra 
            /// </summary>
            public unsafe fixed Byte InfoExtra[7 * 8 * 20];
        }
        /// <summary>
        ///		mensagem para excluir informacoes extras
        /// </summary>

        public struct BUFFER_INF_EXTRA_EXCLUIR
        {
            /// <summary>
            ///     codigo da informacao extra 
            /// </summary>
            public unsafe fixed Byte CodigoDaInfExtra[6];
        }
        /// <summary>
        ///		mensagem para excluir informacoes extras
        /// </summary>

        public struct BUFFER_INF_EXTRA_EXCLUIR_MGV7
        {
            /// <summary>
            ///     codigo da informacao extra 
            /// </summary>
            public unsafe fixed Byte CodigoDaInfExtra[6];
        }
        /// <summary>
        ///		mensagem para excluir informacoes extras
        /// </summary>
        public struct BUFFER_INF_EXTRA_EXCLUIR_PRIX
        {
            /// <summary>
            ///     codigo da informacao extra 
            /// </summary>
            public Int32 CodigoDaInfExtra;
        }
        /// <summary>
        ///		buffer para enviar os valores dos fracionadores.
        /// </summary>
        public struct BUFFER_FRACIONADOR_PRIX
        {
            /// <summary>
            ///		codigo do fracionador
            /// </summary>
            public Int32 CodigoDoFracionador;

            /// <summary>
            ///		numero de linhas do fracionador
            /// </summary>
            public Int32 NumeroDeLinhasFracionador;

            /// <summary>
            ///     texto das linhas do fracionador
            /// </summary>
            public unsafe fixed Byte LinhasFracionador[6 * 28];
        }
        /// <summary>
        ///		buffer para enviar os valores dos fracionadores.
        /// </summary>
        public struct BUFFER_FRACIONADOR_MGV7
        {
            /// <summary>
            ///		numero de linhas do fracionador
            /// </summary>
            public unsafe fixed Byte NumeroDeLinhasFracionador[6];

            /// <summary>
            ///		codigo do fracionador
            /// </summary>
            public unsafe fixed Byte CodigoDoFracionador[6];

            /// <summary>
            ///     texto das linhas do fracionador
            /// </summary>
            public unsafe fixed Byte LinhasFracionador[10 * 28];
        }
        /// <summary>
        /// The struct uses default sequential layout and holds only byte fields, so its alignment
        /// is 1 and the record is 74 bytes with no padding. Fixed buffers live inline and indexing
        /// them is not bounds-checked, so writing past a field's length overwrites the next field.
        /// </summary>
        public struct BUFFER_INF_NUTRI
        {
            /// <summary>
            /// The code is 4 bytes here but 6 bytes in the 333_2011 records below.
            /// </summary>
            public unsafe fixed Byte CodigoDaInfNutricional[4];
            public unsafe fixed Byte QuantidadeDaPorcaoeUnidade[4];
            public unsafe fixed Byte ParteInteiraDaMedidaCaseira[2];
            /// <summary>
            /// Both single bytes are declared in one statement but still take consecutive offsets
            /// 10 and 11, between ParteInteiraDaMedidaCaseira and ValorCalorico.
            /// </summary>
            public Byte ParteDecimalDaMedidaCaseira, UnidadeDaMedidaCaseira;
            public unsafe fixed Byte ValorCalorico[4];
            public unsafe fixed Byte PorcentagemValorCalorico[3];
            public unsafe fixed Byte Carboidratos[3];
            public unsafe fixed Byte PorcentagemCarboidratos[3];
            public unsafe fixed Byte Proteinas[2];
            public unsafe fixed Byte PorcentagemProteinas[3];
            public unsafe fixed Byte GorduraTotal[3];
            public unsafe fixed Byte PorcentagemGorduraTotal[3];
            public unsafe fixed Byte GorduraSaturada[3];
            public unsafe fixed Byte PorcentagemGorduraSaturada[3];
            public unsafe fixed Byte Colesterol[3];
            public unsafe fixed Byte PorcentagemColesterol[3];
            public unsafe fixed Byte FibraAlimentar[2];
            public unsafe fixed Byte PorcentagemFibraAlimentar[3];
            public unsafe fixed Byte Calcio[3];
            public unsafe fixed Byte PorcentagemCalcio[3];
            public unsafe fixed Byte Ferro[4];
            public unsafe fixed Byte PorcentagemFerro[3];
            public unsafe fixed Byte Sodio[4];
            public unsafe fixed Byte PorcentagemSodio[3];
            /// <summary>
            /// This trailing single byte brings the layout to 74 bytes.
            /// </summary>
            public Byte Reserva;
        }

        /// <summary>
        /// The record is 53 bytes: a 6-byte code, one content-type byte, then fields of 18, 20, 4
        /// and 4 bytes.
        /// </summary>
        public struct BUFFER_INF_NUTRI_333_2011_BASICA_MGV7
        {
            public unsafe fixed Byte CodigoDaInfNutricional[6];
            public Byte TipoConteudo;
            public unsafe fixed Byte Porcion[18];
            public unsafe fixed Byte Contiene[20];
            public unsafe fixed Byte Calorias[4];
            public unsafe fixed Byte CalGraca[4];
        }

        /// <summary>
        /// The record is 82 bytes. It opens with the same 6-byte code and content-type byte as the
        /// basic record, followed by the nutrient fields, several of them paired with a VD field of
        /// 3 bytes.
        /// </summary>
        public struct BUFFER_INF_NUTRI_333_2011_ADICIONAL_MGV7
        {
            public unsafe fixed Byte CodigoDaInfNutricional[6];
            public Byte TipoConteudo;
            public unsafe fixed Byte Graca[5];
            public unsafe fixed Byte VDGraca[3];
            public unsafe fixed Byte GrasaSat[5];
            public unsafe fixed Byte VDGrasaSat[3];
            public unsafe fixed Byte Trans[5];
            public unsafe fixed Byte Colest[5];
            public unsafe fixed Byte VDColest[3];
            public unsafe fixed Byte Sodio[6];
            public unsafe fixed Byte VDSodio[3];
            public unsafe fixed Byte VitA[3];
            public unsafe fixed Byte VitC[3];
            public unsafe fixed Byte CarbTotal[4];
            public unsafe fixed Byte VDCarbTotal[3];
            public unsafe fixed Byte Fibra[4];
            public unsafe fixed Byte VDFibra[3];
            /// <summary>
            /// Azucares is four bytes here.
            /// </summary>
            public unsafe fixed Byte Azucares[4];
            public unsafe fixed Byte Proteina[4];
            public unsafe fixed Byte VDProteina[3];
            public unsafe fixed Byte Calcio[3];
            public unsafe fixed Byte Hierro[3];
        }

        public partial struct BUFFER_INF_NUTRI_333_2011_MGV7
        {
            /// <summary>
            /// The basic record's fields come first, in the same widths as
            /// BUFFER_INF_NUTRI_333_2011_BASICA_MGV7, followed by a second code, content-type byte
            /// and the additional fields, so one buffer carries both parts. Because the struct is
            /// partial, other declarations can add fields, and the language leaves their order
            /// relative to these unspecified.
            /// </summary>
            public unsafe fixed Byte CodigoInfNutriInfBasica[6];
            public Byte TipoConteudoInfBasica;
            public unsafe fixed Byte Porcion[18];
            public unsafe fixed Byte Contiene[20];
            public unsafe fixed Byte Calorias[4];
            public unsafe fixed Byte CalGraca[4];
            /// <summary>
            /// The additional portion begins here, 53 bytes after the first field of this
            /// declaration.
            /// </summary>
            public unsafe fixed Byte CodigoInfNutriInfAdd[6];
            public Byte TipoConteudoInfAdd;
            public unsafe fixed Byte Graca[5];
            public unsafe fixed Byte VDGrasa[3];
            public unsafe fixed Byte GrasaSat[5];
            public unsafe fixed Byte VDGrasaSat[3];
            public unsafe fixed Byte Trans[5];
            public unsafe fixed Byte Colest[5];
            public unsafe fixed Byte VDColest[3];
            public unsafe fixed Byte Sodio[6];
            public unsafe fixed Byte VDSodio[3];
            public unsafe fixed Byte VitA[3];
            public unsafe fixed Byte VitC[3];
            public unsafe fixed Byte CarbTotal[4];
            public unsafe fixed Byte VDCarbTotal[3];
            public unsafe fixed Byte Fibra[4];
            public unsafe fixed Byte VDFibra[3];
            /// <summary>
            /// This Azucares is six bytes, two more than in
            /// BUFFER_INF_NUTRI_333_2011_ADICIONAL_MGV7. That makes the additional portion here 84
            /// bytes and shifts every later field by two, so the two layouts cannot be copied onto
            /// each other as one block.
            /// </summary>
            public unsafe fixed Byte Azucares[6];
            public unsafe fixed Byte Proteina[4];
            public unsafe fixed Byte VDProteina[3];
            public unsafe fixed Byte Calcio[3];
            /// <summary>
            /// With the six-byte Azucares, the fields in this declaration total 53 + 84 = 137
            /// bytes.
            /// </summary>
            public unsafe fixed Byte Hierro[3];
        }

    }
}
