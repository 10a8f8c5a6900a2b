/*
 * Defines fixed-size binary records as structs that the .NET marshaler can copy to and from raw
 * byte buffers. With sequential layout and Pack = 1, every field sits directly after the previous
 * one, and each byte array takes exactly its SizeConst bytes. The pesagem records build on each
 * other: each newer one embeds the older struct as its first field and adds trailing fields.
 * InfoTransacaoRaw lays out most of the same fields flat behind a 2-byte OpCode. The class has no
 * members beyond these nested types.
 */
using Alnolor.MGV7.Comuns.Utils;
using System;

namespace Alnolor.MGV7.Negocio.GerenciadorWeb.Estrutura
{
    public class EstruturasGW
    {
        /// <summary>
        /// 83 bytes in total: Operador 0-11, Balanca 12-13, Data 14-21, Hora 22-29, Item 30-35,
        /// Descritivo 36-60 and TipoItem 61. PesoQuantidade, PrecoItem and PrecoTotal follow at 62,
        /// 69 and 76, seven bytes each. Resizing or reordering any field shifts every later offset.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct InfoTransacao
        {
            /// <summary>
            /// Each ByValArray is marshaled inline as SizeConst bytes; a managed array shorter than
            /// that cannot be marshaled into this layout.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] Operador;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Balanca;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Data;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Hora;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Item;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] Descritivo;
            /// <summary>
            /// TipoItem is a single byte rather than an array, so it needs no length attribute and
            /// occupies only offset 61.
            /// </summary>
            public byte TipoItem;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] PesoQuantidade;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] PrecoItem;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] PrecoTotal;
        }

        /// <summary>
        /// 104 bytes: the 83-byte InfoTransacao sits inline at offset 0, then Configuracao at 83,
        /// DataValidade 84-91, HoraValidade 92-99 and a 4-byte Sequencial at 100-103.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct InfoPesagemBalanca
        {
            /// <summary>
            /// Embedding the struct by value places all 83 of its bytes inline at the start of this
            /// record.
            /// </summary>
            public EstruturasGW.InfoTransacao InfoTransacao;
            public Byte Configuracao;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] DataValidade;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] HoraValidade;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Sequencial;
        }

         /// <summary>
         /// 116 bytes: the whole 104-byte InfoPesagemBalanca followed by the 12-byte Lote at
         /// 104-115.
         /// </summary>
         [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct InfoPesagemBalancaComLote
        {
             public EstruturasGW.InfoPesagemBalanca InfoPesagemBalanca;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] Lote;
        }

         /// <summary>
         /// 123 bytes: the 116-byte lote record followed by the 7-byte PesoTara at 116-122.
         /// </summary>
         [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct InfoPesagemBalancaVersao201501
        {
            public EstruturasGW.InfoPesagemBalancaComLote InfoPesagemBalancaComLote;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] PesoTara;
        }

        /// <summary>
        /// 131 bytes, flat rather than nested. The 2-byte OpCode shifts every InfoTransacao field
        /// by 2, from Operador 2-13 to PrecoTotal 78-84. Configuracao 85, DataValidade 86-93,
        /// HoraValidade 94-101, Sequencial 102-111, Lote 112-123 and PesoTara 124-130 follow.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct InfoTransacaoRaw
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] OpCode;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] Operador;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Balanca;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Data;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Hora;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Item;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] Descritivo;
            public byte TipoItem;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] PesoQuantidade;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] PrecoItem;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] PrecoTotal;
            public Byte Configuracao;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] DataValidade;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] HoraValidade;
            /// <summary>
            /// Sequencial is 10 bytes here but 4 in InfoPesagemBalanca. So the 129 bytes after
            /// OpCode are 6 longer than InfoPesagemBalancaVersao201501's 123, and the two layouts
            /// do not line up byte for byte.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] Sequencial;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] Lote;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] PesoTara;
        }

        /// <summary>
        /// 18 bytes: Operador 0-11, a 4-byte Senha at 12-15 and Balanca at 16-17; Operador and
        /// Balanca have the same sizes as in the transaction records.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct InfoLogin
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] Operador;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Senha;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Balanca;
        }

        /// <summary>
        /// 33 bytes: Situacao 0, Balanca 1-2, Operador 3-14, NCargaBalanca 15-18, NEtiquetas 19-26
        /// and Versao 27-32.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct InfoEstadoBal
        {
            /// <summary>
            /// Campo que diz se a balança está habilitada ou não
            /// </summary>
            public Byte Situacao;
            /// <summary>
            /// Número identificador do equipamento
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Balanca;
            /// <summary>
            /// Número do último operador a efetuar login
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] Operador;
            /// <summary>
            /// Número da última pesagem realizada
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] NCargaBalanca;
            /// <summary>
            /// Número de etiquetas emitidas
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] NEtiquetas;
            /// <summary>
            /// versão do mgvIII
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Versao;
        }
    }
}
