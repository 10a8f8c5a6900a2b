/*
 * Declares fixed-size byte layouts for nutritional-information records, meant to be handled as one
 * contiguous block of bytes per record. Multi-byte fields are nested structs whose StructLayout
 * Size reserves a set number of bytes while naming only the first byte, so a field is filled or
 * read by taking that byte's address and indexing up to the reserved length. Where every member is
 * a byte or one of these byte buffers, alignment is one byte and no padding is inserted, so a
 * record's size is the plain sum of its field sizes and field offsets follow declaration order.
 * The removal layouts differ only in how wide their code is and how it is stored: four raw bytes,
 * six raw bytes, or a native int. No methods are defined here, so any copying to or from these
 * layouts happens in the code that uses them.
 */
using System;
using System.Runtime.InteropServices;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    internal partial class Estruturas
    {
        /// <summary>
        /// Sequential layout keeps the fields below in declaration order, and since each is a byte
        /// or a byte-only buffer, no padding appears. The per-portion block runs from offset 0 to
        /// 83, and the eleven per-100 g buffers add 6+4+4+4+4+4+4+6+4+4+6 = 50 bytes, giving the
        /// 134 stated below. Inserting, removing or resizing any field shifts every later offset.
        /// The order in which the nested types are declared further down does not affect the
        /// layout; only the field order does.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct BUFFER_INF_NUTRI_CHILE_MGV
        {

            /* Tamanho:134 bytes */
            /** 
             * Código de Informação Nutricional
             */
            public CodigoDaInfNutricionalBuffer codigoDaInfNutricional;/* 6 bytes */

            /** 
             * Tipo
             */
            public Byte tipo;/* 1 byte */

            /** 
             * Porções por embalagem
             */
            public PorcaoEmbalagemBuffer porcaoEmbalagem;/* 4 bytes */

            /** 
             * Porção
             */
            public PorcaoBuffer porcao;/* 4 bytes */

            /** 
             * Parte Inteira da Medida caseira
             */
            public ParteInteiraMedidaCaseiraBuffer parteInteiraMedidaCaseira;/* 4 bytes */

            /** 
             * Numerador da Medida caseira
             */
            public Byte numeradorMedidaCaseira;/* 1 byte */

            /** 
             * Denominador da Medida caseira
             */
            public Byte denominadorMedidaCaseira;/* 1 byte */

            /** 
             * Medida caseira
             */
            public Byte medidaCaseira;/* 1 byte */

            /** 
             * Alto em
             */
            public Byte altoEm;/* 1 byte */

            /** 
             * Valor Energético (Kcal)
             */
            public ValorEnergeticoBuffer valorEnergetico;/* 6 bytes  */

            /** 
             * Valor Energético (%VD)
             */
            public Byte valorEnergeticoVD;/* 1 byte */

            /** 
             * Proteínas (g)
             */
            public ProteinasBuffer proteinas;/* 4 bytes */

            /** 
             * Proteínas (%VD)
             */
            public Byte proteinasVD;/* 1 byte */

            /** 
             * Gorduras totais (g)
             */
            public GordurasTotaisBuffer gordurasTotais;/* 4 bytes */

            /** 
             * Gorduras totais (%VD)
             */
            public Byte gordurasTotaisVD;/* 1 byte */

            /** 
             * Gorduras saturadas (g)
             */
            public GordurasSaturadasBuffer gordurasSaturadas;/* 4 bytes */

            /** 
             * Gorduras saturadas (%VD)
             */
            public Byte gordurasSaturadasVD;/* 1 byte */

            /** 
             * Gorduras monosaturadas (g)
             */
            public GordurasMonoinsaturadasBuffer gordurasMonoinsaturadas;/* 4 bytes */

            /** 
             * Gorduras monosaturadas (%VD)
             */
            public Byte gordurasMonoinsaturadasVD;/* 1 byte */

            /** 
             * Gorduras poliinsaturadas (g)
             */
            public GordurasPoliinsaturadasBuffer gordurasPoliinsaturadas;/* 4 bytes */

            /** 
             * Gorduras poliinsaturadas (%VD)
             */
            public Byte gordurasPoliinsaturadasVD;/* 1 byte */

            /** 
             * Gorduras trans (g)
             */
            public GordurasTransBuffer gordurasTrans;/* 4 bytes */

            /** 
             * Gorduras trans (%VD)
             */
            public Byte gordurasTransVD;/* 1 byte */

            /** 
             * Colesterol
             */
            public ColesterolBuffer colesterol;/* 6 bytes */

            /** 
             * Colesterol (%VD)
             */
            public Byte colesterolVD;/* 1 byte */

            /** 
             * Carboidratos (g)
             */
            public HidratosDeCarbonoBuffer hidratosDeCarbono;/* 4 bytes */

            /** 
             * Carboidratos (%VD)
             */
            public Byte hidratosDeCarbonoVD;/* 1 byte */

            /** 
             * Açúcares (g)
             */
            public AcucaresBuffer acucares;/* 4 bytes */

            /** 
             * Açúcares (%VD)
             */
            public Byte acucaresVD;/* 1 byte */

            /** 
             * Sódio
             */
            public SodioBuffer sodio;/* 6 bytes */

            /** 
             * Sódio (%VD)
             */
            public Byte sodioVD;/* 1 byte */

            /** 
             * Valor Energético (kcal)
             */
            public ValorEnergetico100gBuffer valorEnergetico100g;/* 6 bytes */

            /** 
             * Proteínas (g)
             */
            public Proteinas100gBuffer proteinas100g;/* 4 bytes */

            /** 
             * Gorduras Totais (g)
             */
            public GordurasTotais100gBuffer gordurasTotais100g;/* 4 bytes */

            /** 
             * Gorduras Saturadas (g)
             */
            public GordurasSaturadas100gBuffer gordurasSaturadas100g;/* 4 bytes */

            /** 
             * Gorduras Mono-saturadas (g)
             */
            public GordurasMonosaturadas100gBuffer gordurasMonosaturadas100g;/* 4 bytes */

            /** 
             * Gorduras Polinsaturadas (g)
             */
            public GordurasPolinsaturadas100gBuffer gordurasPolinsaturadas100g;/* 4 bytes */

            /** 
             * Gorduras Trans (g)
             */
            public GordurasTrans100gBuffer gordurasTrans100g;/* 4 bytes */

            /** 
             * Colesterol
             */
            public Colesterol100gBuffer colesterol100g;/* 6 bytes */

            /** 
             * Hidratos de Carbono (g)
             */
            public HidratosDeCarbono100gBuffer hidratosDeCarbono100g;/* 4 bytes */

            /** 
             * Açúcares (G)
             */
            public Acucares100gBuffer acucares100g;/* 4 bytes */

            /** 
             * Sódio
             */
            public Sodio100gBuffer sodio100g;/* 6 bytes */

            /// <summary>
            /// Reserves four bytes for acucares100g at offsets 124–127, between
            /// hidratosDeCarbono100g (120–123) and sodio100g (128–133). UnsafeValueType marks the
            /// struct as a fixed-size buffer that is reached through pointers.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct Acucares100gBuffer
            {
                /// <summary>
                /// Only the first of the four reserved bytes has a name; the other three are
                /// reached by pointer arithmetic from the address of FixedElementField. Every write
                /// must stay below the Size given in the attribute, or it lands in the next field
                /// of the record (here sodio100g). The same rule holds for each one-field buffer
                /// struct in this file.
                /// </summary>
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 72–75; acucaresVD follows as the single byte at 76.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct AcucaresBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Six bytes at offset 0, so every CHILE record begins with its code. This nested type
            /// is separate from the same-named types in the removal layouts, one of which reserves
            /// only four bytes, so the outer struct name decides the width.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct CodigoDaInfNutricionalBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Six bytes at offsets 114–119, one of the three six-byte fields in the per-100 g
            /// block.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct Colesterol100gBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Six bytes at offsets 60–65, followed by colesterolVD at 66.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct ColesterolBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 45–48; gordurasMonoinsaturadasVD sits at 49.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct GordurasMonoinsaturadasBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 102–105 in the per-100 g block.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct GordurasMonosaturadas100gBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 50–53, followed by its %VD byte at 54.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct GordurasPoliinsaturadasBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 106–109.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct GordurasPolinsaturadas100gBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 98–101.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct GordurasSaturadas100gBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 40–43, followed by gordurasSaturadasVD at 44.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct GordurasSaturadasBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 94–97.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct GordurasTotais100gBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 35–38, followed by gordurasTotaisVD at 39.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct GordurasTotaisBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 110–113, just before the six-byte colesterol100g.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct GordurasTrans100gBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 55–58, followed by gordurasTransVD at 59.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct GordurasTransBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 120–123.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct HidratosDeCarbono100gBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 67–70, followed by hidratosDeCarbonoVD at 71.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct HidratosDeCarbonoBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 15–18. The numerator and denominator that follow are single
            /// bytes at 19 and 20, and medidaCaseira is at 21.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct ParteInteiraMedidaCaseiraBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 11–14.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct PorcaoBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 7–10, directly after the one-byte tipo at offset 6.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct PorcaoEmbalagemBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 90–93, directly after the six-byte valorEnergetico100g.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct Proteinas100gBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 30–33. The buffer of the same name in BUFFER_INF_NUTRI_NOVA
            /// reserves only three, so the two are not interchangeable.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct ProteinasBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Six bytes at offsets 128–133. It is the last field and closes the record at byte
            /// 134.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct Sodio100gBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Six bytes at offsets 77–82. sodioVD at 83 is the last byte of the per-portion block.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct SodioBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Six bytes at offsets 84–89, the first field of the per-100 g block, which has no %VD
            /// bytes.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct ValorEnergetico100gBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Six bytes at offsets 23–28, after the single altoEm byte at 22 and before
            /// valorEnergeticoVD at 29.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct ValorEnergeticoBuffer
            {
                public byte FixedElementField;
            }
        }

        /// <summary>
        /// Holds only a four-byte code, so the whole record is four bytes long. Its layout is
        /// byte-only and so carries no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct BUFFER_INF_NUTRI_EXCLUIR
        {

            /** 
             * Código da Informação Nutricional
             */
            public CodigoDaInfNutricionalBuffer CodigoDaInfNutricional;/* 4 bytes */

            /// <summary>
            /// The Size of 4 here is the only thing that tells this code apart from the six-byte
            /// codes of the other removal layouts.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct CodigoDaInfNutricionalBuffer
            {
                public byte FixedElementField;
            }
        }

        /// <summary>
        /// Same shape as BUFFER_INF_NUTRI_EXCLUIR but with a six-byte code, so the record is six
        /// bytes long.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct BUFFER_INF_NUTRI_EXCLUIR_MGV7
        {

            /** 
             * Código da Informação Nutricional
             */
            public CodigoDaInfNutricionalBuffer CodigoDaInfNutricional;/* 6 bytes */

            /// <summary>
            /// Reserves six bytes; callers must fill all six, since unwritten bytes keep whatever
            /// value the struct already held.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct CodigoDaInfNutricionalBuffer
            {
                public byte FixedElementField;
            }
        }

        /// <summary>
        /// Also a single six-byte code, giving a six-byte record with the same size as the MGV7
        /// removal layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct BUFFER_INF_NUTRI_EXCLUIR_NOVA
        {


            /** 
             * Código da Informação Nutricional Nova
             */
            public CodigoDaInfNutricionalNovaBuffer CodigoDaInfNutricionalNova;/* 6 bytes */

            /// <summary>
            /// Six reserved bytes reached from the address of FixedElementField, as with the other
            /// buffers.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct CodigoDaInfNutricionalNovaBuffer
            {
                public byte FixedElementField;
            }
        }

        /// <summary>
        /// Unlike the other removal layouts, the code is a native int rather than a byte buffer. It
        /// also takes four bytes, but they are laid out in the machine's byte order (little-endian
        /// on x86 and x64) instead of being written byte by byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct BUFFER_INF_NUTRI_EXCLUIR_PRIX
        {

            /** 
             * Código da Informação Nutricional Prix
             */
            public int CodigoDaInfNutricional;/* 4 bytes */
        }

        public unsafe partial struct BUFFER_INF_NUTRI_333_2011_MGV7
        {

            /// <summary>
            /// Reserves four bytes, with only the first named.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fh
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Reserves six bytes; fj, fk and fl below have the same size.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fi
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fj
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fk
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fl
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Reserves twenty bytes, the largest buffer in this struct.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 20)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fm
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fn
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fo
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fp
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Reserves three bytes.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fq
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Reserves eighteen bytes.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 18)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fr
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Reserves six bytes, as do fu and fv.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct ft
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fu
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fv
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Reserves three bytes; fx through ge below are also three bytes each.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fw
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fx
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fy
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct fz
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct ga
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct gb
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct gc
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct gd
            {
                public byte FixedElementField;
            }

            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct ge
            {
                public byte FixedElementField;
            }
        }

        /// <summary>
        /// Byte-only sequential layout with no padding. The sizes sum to
        /// 6+4+2+1+1+4+4+3+4+3+3+3+3+3+3+3+3+3+3+5+3 = 67 bytes, so each field's offset is the sum
        /// of the sizes before it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct BUFFER_INF_NUTRI_NOVA
        {
            /// <summary>
            /// Offsets 0–5.
            /// </summary>
            public CodigoDaInfNutricionalBuffer CodigoDaInfNutricional;/* 6 bytes */
            /// <summary>
            /// Offsets 6–9.
            /// </summary>
            public QuantidadeUnidadeDaPorcaoBuffer QuantidadeUnidadeDaPorcao;/* 4 bytes */
            /// <summary>
            /// Two bytes at offsets 10–11, half the width of the integer-part buffer in the CHILE
            /// layout.
            /// </summary>
            public ParteInteiraDaMedidaCaseiraBuffer ParteInteiraDaMedidaCaseira;/* 2 bytes */
            /// <summary>
            /// The single byte at offset 12; medidaCaseira follows at 13.
            /// </summary>
            public Byte ParteDecimalDaMedidaCaseira;/* 1 byte */
            public Byte MedidaCaseira;/* 1 byte */
            /// <summary>
            /// Offsets 14–17. ValorEnergeticoJ takes the next four bytes, 18–21.
            /// </summary>
            public ValorEnergeticoBuffer ValorEnergetico;/* 4 bytes */
            public ValorEnergeticoJBuffer ValorEnergeticoJ;/* 4 bytes */
            /// <summary>
            /// Offsets 22–24; each Porcentagem field in this record is three bytes.
            /// </summary>
            public PorcentagemValorEnergeticoBuffer PorcentagemValorEnergetico;/* 3 bytes */
            /// <summary>
            /// Offsets 25–28, the only four-byte nutrient value after the energy fields.
            /// </summary>
            public CarboidratosBuffer Carboidratos;/* 4 bytes */
            public PorcentagemCarboidratosBuffer PorcentagemCarboidratos;/* 3 bytes */
            /// <summary>
            /// Offsets 32–34. From here to FibraAlimentar, values and percentages alternate in
            /// three-byte steps.
            /// </summary>
            public ProteinasBuffer Proteinas;/* 3 bytes */
            public PorcentagemProteinasBuffer PorcentagemProteinas;/* 3 bytes */
            public GorduraTotalBuffer GorduraTotal;/* 3 bytes */
            public PorcentagemGorduraTotalBuffer PorcentagemGorduraTotal;/* 3 bytes */
            public GorduraSaturadaBuffer GorduraSaturada;/* 3 bytes */
            public PorcentagemGorduraSaturadaBuffer PorcentagemGorduraSaturada;/* 3 bytes */
            /// <summary>
            /// Offsets 50–52. No percentage buffer follows it, so FibraAlimentar starts right
            /// after, at 53.
            /// </summary>
            public GorduraTransBuffer GorduraTrans;/* 3 bytes */
            public FibraAlimentarBuffer FibraAlimentar;/* 3 bytes */
            public PorcentagemFibraAlimentarBuffer PorcentagemFibraAlimentar;/* 3 bytes */
            /// <summary>
            /// Offsets 59–63, the only five-byte field in this record.
            /// </summary>
            public SodioBuffer Sodio;/* 5 bytes */
            /// <summary>
            /// Offsets 64–66, the last bytes of the 67-byte record.
            /// </summary>
            public PorcentagemSodioBuffer PorcentagemSodio;/* 3 bytes */

            /// <summary>
            /// Backs Carboidratos at offsets 25–28.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct CarboidratosBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Six bytes, the same width as the CHILE code but a separate type.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct CodigoDaInfNutricionalBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Three bytes at offsets 53–55.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct FibraAlimentarBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Three bytes at offsets 44–46.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct GorduraSaturadaBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Three bytes at offsets 38–40.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct GorduraTotalBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Three bytes at offsets 50–52.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct GorduraTransBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Only two bytes, unlike the four-byte integer-part buffer in the CHILE layout.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 2)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct ParteInteiraDaMedidaCaseiraBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Three bytes at offsets 29–31.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct PorcentagemCarboidratosBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Three bytes at offsets 56–58.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct PorcentagemFibraAlimentarBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Three bytes at offsets 47–49.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct PorcentagemGorduraSaturadaBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Three bytes at offsets 41–43.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct PorcentagemGorduraTotalBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Three bytes at offsets 35–37.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct PorcentagemProteinasBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Three bytes at offsets 64–66, the final field.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct PorcentagemSodioBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Three bytes at offsets 22–24.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct PorcentagemValorEnergeticoBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Three bytes in this record, against four for the CHILE ProteinasBuffer; using the
            /// wrong one would shift every later field.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct ProteinasBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 6–9.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct QuantidadeUnidadeDaPorcaoBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Five bytes at offsets 59–63.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 5)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct SodioBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 14–17.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct ValorEnergeticoBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Four bytes at offsets 18–21, directly after ValorEnergetico.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct ValorEnergeticoJBuffer
            {
                public byte FixedElementField;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct BUFFER_INF_NUTRI_NOVA_MGV7
        {
            /// <summary>
            /// Six bytes at offset 0, the same code width as BUFFER_INF_NUTRI_NOVA. The field names
            /// and their order repeat that struct's.
            /// </summary>
            public CodigoDaInfNutricionalBuffer CodigoDaInfNutricional;/* 6 bytes */
            /// <summary>
            /// From here on, offsets depend on the sizes of the declared field types. Reordering
            /// these fields changes where each value sits in the record.
            /// </summary>
            public oy QuantidadeUnidadeDaPorcao;
            public oo ParteInteiraDaMedidaCaseira;
            /// <summary>
            /// Two single bytes, so together they advance the offset by exactly two.
            /// </summary>
            public Byte ParteDecimalDaMedidaCaseira;/* 1 byte */
            public Byte MedidaCaseira;/* 1 byte */
            public pa ValorEnergetico;
            public pb ValorEnergeticoJ;
            public ow PorcentagemValorEnergetico;
            /// <summary>
            /// Uses this struct's own four-byte buffer declared below.
            /// </summary>
            public CarboidratosBuffer Carboidratos;/* 4 bytes */
            public op PorcentagemCarboidratos;
            public ox Proteinas;
            public ou PorcentagemProteinas;
            public ol GorduraTotal;
            public ot PorcentagemGorduraTotal;
            public ok GorduraSaturada;
            public os PorcentagemGorduraSaturada;
            public om GorduraTrans;
            /// <summary>
            /// Uses this struct's own three-byte buffer declared below.
            /// </summary>
            public FibraAlimentarBuffer FibraAlimentar;/* 3 bytes */
            public oq PorcentagemFibraAlimentar;
            public oz Sodio;
            /// <summary>
            /// The last field, so its end marks the end of the record.
            /// </summary>
            public ov PorcentagemSodio;

            /// <summary>
            /// Four reserved bytes, nested in BUFFER_INF_NUTRI_NOVA_MGV7 and separate from the
            /// same-named type in BUFFER_INF_NUTRI_NOVA.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct CarboidratosBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Six reserved bytes for the leading code.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct CodigoDaInfNutricionalBuffer
            {
                public byte FixedElementField;
            }

            /// <summary>
            /// Three reserved bytes, indexed from the address of FixedElementField like every
            /// buffer here.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct FibraAlimentarBuffer
            {
                public byte FixedElementField;
            }
        }
    }
}
