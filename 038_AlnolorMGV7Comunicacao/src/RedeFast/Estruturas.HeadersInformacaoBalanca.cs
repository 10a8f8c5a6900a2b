/*
 * Declares fixed binary layouts: header flag and count blocks, a device information record and
 * small record types. Some structs use unsafe fixed byte buffers with plain byte, short or int
 * fields, laid out in order with no padding, since every field's size equals its alignment. The
 * others are marked Pack = 1 and sized by MarshalAs ByValArray for copying through Marshal. The H6
 * and H7 header blocks widen and extend the older byte and word headers, keeping their field
 * order. Multi-byte numeric fields follow the machine's byte order, while byte arrays and fixed
 * buffers are kept as raw bytes.
 */
using System.Runtime.InteropServices;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    internal partial class Estruturas
    {
        public partial struct HEADER5_BALANCA
        {
        }
        /// <summary>
        /// 10 bytes: a version byte, then 2-, 4- and 2-byte fixed buffers and one operation byte,
        /// at offsets 0, 1, 3, 7 and 9. A movable instance's fixed buffers must be pinned with
        /// fixed before pointer access.
        /// </summary>
        public unsafe struct HEADER5_PC
        {
            public byte VersaoHeader;
            /// <summary>
            /// The fixed buffers stay raw bytes; no byte order is applied by this type.
            /// </summary>
            public fixed byte LatitudeEscolhida[2];
            public fixed byte AltitudeEscolhida[4];
            public fixed byte RegiaoEscolhida[2];
            public byte OperacaoEscolhida;
        }
        /// <summary>
        /// 8 one-byte flags at offsets 0 to 7, in the same order as the first 8 bytes of the H6 and
        /// H7 byte headers.
        /// </summary>
        public struct HEADER_BUF_BYTE
        {
            public byte VersaoHeader;
            public byte AtualizaNumeroCarga;
            public byte LimpaItens;
            public byte LimpaImagens;
            public byte LimpaInfExtras;
            public byte LimpaInfNutri;
            public byte LimpaFornecedores;
            /// <summary>
            /// Offset 7; the H6 and H7 headers keep a byte at this position named UltimoFrame.
            /// </summary>
            public byte TerminarComunicacao;
        }
        /// <summary>
        /// 7 further flag bytes. The first four match, by name and order, bytes 8 to 11 of the H6
        /// header, and the last three are reserve bytes.
        /// </summary>
        public struct HEADER_BUF_BYTE_COMPLEMENTO_PRIX4FLEX_PRIX5
        {
            public byte LimpaConservacao;
            public byte LimpaFracionador;
            public byte LimpaExtra1;
            public byte LimpaExtra2;
            public byte LimpaReserva1;
            public byte LimpaReserva2;
            public byte LimpaReserva3;
        }
        /// <summary>
        /// 16 bytes: the 8 flags of HEADER_BUF_BYTE and the first four complement flags at offsets
        /// 0 to 11, two more field flags at 12 and 13, then a 2-byte packet number at 14.
        /// </summary>
        public unsafe struct HEADER_BUF_BYTE_H6
        {
            public byte Versao;
            public byte AtualizarNumeroDeCarga;
            public byte LimparItens;
            public byte LimparImagens;
            public byte LimparInformacaoExtra;
            public byte LimparInformacaoNutricional;
            public byte LimparFornecedor;
            public byte UltimoFrame;
            public byte LimparConservacao;
            public byte LimparFracionador;
            public byte LimparCampoExtra1;
            public byte LimparCampoExtra2;
            /// <summary>
            /// CampoExtra3 and CampoExtra4 sit where the older complement block has its reserve
            /// bytes.
            /// </summary>
            public byte LimparCampoExtra3;
            public byte LimparCampoExtra4;
            /// <summary>
            /// Two raw bytes, not a short, so their byte order is set by the code that fills them.
            /// </summary>
            public fixed byte NumeroPacote[2];
        }
        /// <summary>
        /// 17 bytes: the H6 layout with LimparMidia inserted at offset 14, which moves NumeroPacote
        /// to offset 15.
        /// </summary>
        public unsafe struct HEADER_BUF_BYTE_H7
        {
            public byte Versao;
            public byte AtualizarNumeroDeCarga;
            public byte LimparItens;
            public byte LimparImagens;
            public byte LimparInformacaoExtra;
            public byte LimparInformacaoNutricional;
            public byte LimparFornecedor;
            public byte UltimoFrame;
            public byte LimparConservacao;
            public byte LimparFracionador;
            public byte LimparCampoExtra1;
            public byte LimparCampoExtra2;
            public byte LimparCampoExtra3;
            public byte LimparCampoExtra4;
            public byte LimparMidia;
            public fixed byte NumeroPacote[2];
        }
        /// <summary>
        /// 72 bytes: 36 signed 16-bit counts at even offsets with no padding, so a count above
        /// 32767 does not fit.
        /// </summary>
        public struct HEADER_BUF_WORD
        {
            /// <summary>
            /// Offset 0; the H6 and H7 word headers widen this and every later count to int.
            /// </summary>
            public short NumeroCarga;
            public short QuantidadeCaracteresDescritivo;
            public short QuantidadeCaracteresFrameItens;
            public short QuantidadeCaracteresFramePrecosAlterados;
            public short QuantidadeCaracteresFrameSlotsImagem;
            public short QuantidadeCaracteresFrameInfExtra;
            public short QuantidadeCaracteresFrameInfNutri;
            public short QuantidadeCaracteresFrameFornecedores;
            public short QuantidadeCaracteresFrameExclusaoItens;
            public short QuantidadeCaracteresFrameExclusaoInfExtra;
            public short QuantidadeCaracteresFrameExclusaoInfNutri;
            public short QuantidadeCaracteresFrameExclusaoFornecedores;
            public short QuantidadeCaracteresFrameTara;
            public short QuantidadeCaracteresFrameEtiquetas;
            public short NumeroItensaExcluir;
            public short NumeroInfExtrasaExcluir;
            public short NumeroInfNutriaExcluir;
            public short NumeroFornecedoresaExcluir;
            public short NumeroEtiquetasaTransmitir;
            public short NumeroCaracteresConfiguracao;
            public short NumeroItensaTransmitir;
            public short NumeroItensAlteradosaTransmitir;
            public short NumeroPrecosAlteradosaTransmitir;
            public short QuantidadeCaracteresTeclado1;
            public short QuantidadeCaracteresTeclado2;
            public short QuantidadeCaracteresTeclado3;
            public short QuantidadeCaracteresMensagem;
            public short QuantidadeCaracteresTextoGenerico;
            public short NumeroSlotsImagemaTransmitir;
            public short NumeroInfExtrasaTransmitir;
            public short NumeroInfExtrasAlteradasaTransmitir;
            public short NumeroInfNutriaTransmitir;
            public short NumeroInfNutriAlteradasaTransmitir;
            public short NumeroFornecedoresaTransmitir;
            public short NumeroFornecedoresAlteradosaTransmitir;
            /// <summary>
            /// Last field, at offset 70.
            /// </summary>
            public short NumeroTarasaTransmitir;
        }
        /// <summary>
        /// 32 bytes: 16 shorts in four groups of four, for Conservacao, Fracionador, Extra1 and
        /// Extra2. Each group holds a frame character count, then counts to send, changed counts to
        /// send, and counts to delete.
        /// </summary>
        public struct HEADER_BUF_WORD_COMPLEMENTO_PRIX4FLEX_PRIX5
        {
            public short QuantidadeCaracteresFrameConservacao;
            public short NumeroConservacoesaTransmitir;
            public short NumeroConservacoesAlteradasaTransmitir;
            public short NumeroConservacoesaExcluir;
            public short QuantidadeCaracteresFrameFracionador;
            public short NumeroFracionadoresaTransmitir;
            public short NumeroFracionadoresAlteradosaTransmitir;
            public short NumeroFracionadoresaExcluir;
            public short QuantidadeCaracteresFrameExtra1;
            public short NumeroExtra1aTransmitir;
            public short NumeroExtra1AlteradosaTransmitir;
            public short NumeroExtra1aExcluir;
            public short QuantidadeCaracteresFrameExtra2;
            public short NumeroExtra2aTransmitir;
            public short NumeroExtra2AlteradosaTransmitir;
            public short NumeroExtra2aExcluir;
        }
        /// <summary>
        /// 244 bytes: 61 ints. HEADER_BUF_WORD's fields, then its complement's, in the same order
        /// and widened to 32 bits, with QuantidadeCaracteresDescritivoNovo inserted after
        /// QuantidadeCaracteresDescritivo and Extra3 and Extra4 groups appended.
        /// </summary>
        public struct HEADER_BUF_WORD_H6
        {
            public int NumeroCarga;
            public int QuantidadeCaracteresDescritivo;
            /// <summary>
            /// The inserted field puts every later field one int past a plain widening, e.g.
            /// QuantidadeCaracteresFrameItens at offset 12 rather than 8.
            /// </summary>
            public int QuantidadeCaracteresDescritivoNovo;
            public int QuantidadeCaracteresFrameItens;
            public int QuantidadeCaracteresFramePrecosAlterados;
            public int QuantidadeCaracteresFrameSlotsImagem;
            public int QuantidadeCaracteresFrameInfExtra;
            public int QuantidadeCaracteresFrameInfNutri;
            public int QuantidadeCaracteresFrameFornecedores;
            public int QuantidadeCaracteresFrameExclusaoItens;
            public int QuantidadeCaracteresFrameExclusaoInfExtra;
            public int QuantidadeCaracteresFrameExclusaoInfNutri;
            public int QuantidadeCaracteresFrameExclusaoFornecedores;
            public int QuantidadeCaracteresFrameTara;
            public int QuantidadeCaracteresFrameEtiquetas;
            public int NumeroItensaExcluir;
            public int NumeroInfExtrasaExcluir;
            public int NumeroInfNutriaExcluir;
            public int NumeroFornecedoresaExcluir;
            public int NumeroEtiquetasaTransmitir;
            public int NumeroCaracteresConfiguracao;
            public int NumeroItensaTransmitir;
            public int NumeroItensAlteradosaTransmitir;
            public int NumeroPrecosAlteradosaTransmitir;
            public int QuantidadeCaracteresTeclado1;
            public int QuantidadeCaracteresTeclado2;
            public int QuantidadeCaracteresTeclado3;
            public int QuantidadeCaracteresMensagem;
            public int QuantidadeCaracteresTextoGenerico;
            public int NumeroSlotsImagemaTransmitir;
            public int NumeroInfExtrasaTransmitir;
            public int NumeroInfExtrasAlteradasaTransmitir;
            public int NumeroInfNutriaTransmitir;
            public int NumeroInfNutriAlteradasaTransmitir;
            public int NumeroFornecedoresaTransmitir;
            public int NumeroFornecedoresAlteradosaTransmitir;
            public int NumeroTarasaTransmitir;
            /// <summary>
            /// From here the fields follow HEADER_BUF_WORD_COMPLEMENTO_PRIX4FLEX_PRIX5 in order,
            /// starting at offset 148.
            /// </summary>
            public int QuantidadeCaracteresFrameConservacao;
            public int NumeroConservacoesaTransmitir;
            public int NumeroConservacoesAlteradasaTransmitir;
            public int NumeroConservacoesaExcluir;
            public int QuantidadeCaracteresFrameFracionador;
            public int NumeroFracionadoresaTransmitir;
            public int NumeroFracionadoresAlteradosaTransmitir;
            public int NumeroFracionadoresaExcluir;
            public int QuantidadeCaracteresFrameExtra1;
            public int NumeroExtra1aTransmitir;
            public int NumeroExtra1AlteradosaTransmitir;
            public int NumeroExtra1aExcluir;
            public int QuantidadeCaracteresFrameExtra2;
            public int NumeroExtra2aTransmitir;
            public int NumeroExtra2AlteradosaTransmitir;
            public int NumeroExtra2aExcluir;
            /// <summary>
            /// The Extra3 and Extra4 groups have no counterpart in the short-based blocks; Extra3
            /// starts at offset 212 and Extra4 at 228.
            /// </summary>
            public int QuantidadeCaracteresFrameExtra3;
            public int NumeroExtra3aTransmitir;
            public int NumeroExtra3AlteradosaTransmitir;
            public int NumeroExtra3aExcluir;
            public int QuantidadeCaracteresFrameExtra4;
            public int NumeroExtra4aTransmitir;
            public int NumeroExtra4AlteradosaTransmitir;
            public int NumeroExtra4aExcluir;
        }
        /// <summary>
        /// 248 bytes, identical to HEADER_BUF_WORD_H6 for the first 244, so code written for H6
        /// offsets reads the same values here.
        /// </summary>
        public struct HEADER_BUF_WORD_H7
        {
            public int NumeroCarga;
            public int QuantidadeCaracteresDescritivo;
            public int QuantidadeCaracteresDescritivoNovo;
            public int QuantidadeCaracteresFrameItens;
            public int QuantidadeCaracteresFramePrecosAlterados;
            public int QuantidadeCaracteresFrameSlotsImagem;
            public int QuantidadeCaracteresFrameInfExtra;
            public int QuantidadeCaracteresFrameInfNutri;
            public int QuantidadeCaracteresFrameFornecedores;
            public int QuantidadeCaracteresFrameExclusaoItens;
            public int QuantidadeCaracteresFrameExclusaoInfExtra;
            public int QuantidadeCaracteresFrameExclusaoInfNutri;
            public int QuantidadeCaracteresFrameExclusaoFornecedores;
            public int QuantidadeCaracteresFrameTara;
            public int QuantidadeCaracteresFrameEtiquetas;
            public int NumeroItensaExcluir;
            public int NumeroInfExtrasaExcluir;
            public int NumeroInfNutriaExcluir;
            public int NumeroFornecedoresaExcluir;
            public int NumeroEtiquetasaTransmitir;
            public int NumeroCaracteresConfiguracao;
            public int NumeroItensaTransmitir;
            public int NumeroItensAlteradosaTransmitir;
            public int NumeroPrecosAlteradosaTransmitir;
            public int QuantidadeCaracteresTeclado1;
            public int QuantidadeCaracteresTeclado2;
            public int QuantidadeCaracteresTeclado3;
            public int QuantidadeCaracteresMensagem;
            public int QuantidadeCaracteresTextoGenerico;
            public int NumeroSlotsImagemaTransmitir;
            public int NumeroInfExtrasaTransmitir;
            public int NumeroInfExtrasAlteradasaTransmitir;
            public int NumeroInfNutriaTransmitir;
            public int NumeroInfNutriAlteradasaTransmitir;
            public int NumeroFornecedoresaTransmitir;
            public int NumeroFornecedoresAlteradosaTransmitir;
            public int NumeroTarasaTransmitir;
            public int QuantidadeCaracteresFrameConservacao;
            public int NumeroConservacoesaTransmitir;
            public int NumeroConservacoesAlteradasaTransmitir;
            public int NumeroConservacoesaExcluir;
            public int QuantidadeCaracteresFrameFracionador;
            public int NumeroFracionadoresaTransmitir;
            public int NumeroFracionadoresAlteradosaTransmitir;
            public int NumeroFracionadoresaExcluir;
            public int QuantidadeCaracteresFrameExtra1;
            public int NumeroExtra1aTransmitir;
            public int NumeroExtra1AlteradosaTransmitir;
            public int NumeroExtra1aExcluir;
            public int QuantidadeCaracteresFrameExtra2;
            public int NumeroExtra2aTransmitir;
            public int NumeroExtra2AlteradosaTransmitir;
            public int NumeroExtra2aExcluir;
            public int QuantidadeCaracteresFrameExtra3;
            public int NumeroExtra3aTransmitir;
            public int NumeroExtra3AlteradosaTransmitir;
            public int NumeroExtra3aExcluir;
            public int QuantidadeCaracteresFrameExtra4;
            public int NumeroExtra4aTransmitir;
            public int NumeroExtra4AlteradosaTransmitir;
            public int NumeroExtra4aExcluir;
            /// <summary>
            /// Offset 244, the only field H6 lacks.
            /// </summary>
            public int QtdMidiasEnviadas;
        }
        /// <summary>
        /// Pack = 1 removes all padding, so Marshal.SizeOf gives 262 bytes, and numeric fields can
        /// sit at odd offsets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct INFORMACAO_BALANCA
        {
            /// <summary>
            /// Each ByValArray field takes exactly SizeConst bytes inline, and
            /// Marshal.PtrToStructure creates each array at that length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Opcode;
            public byte VersaoMensagem;
            /// <summary>
            /// Offset 3, unaligned: a 2-byte integer converted in machine byte order, unlike the
            /// arrays around it.
            /// </summary>
            public short TipoBalanca;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] VersaoBalanca;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] VersaoIPD;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] VersaoWifiWeb;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] VersaoSO;
            /// <summary>
            /// Idioma at offset 27, TipoExportacao at 28, then EndRede at 29.
            /// </summary>
            public byte Idioma;
            public byte TipoExportacao;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] EndRede;
            public byte Depto;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] ncarga;
            public byte TipoRede;
            /// <summary>
            /// MacAddressWifi starts at offset 35, and the three 15-byte fields after it at 47, 62
            /// and 77.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] MacAddressWifi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public byte[] IP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public byte[] Mask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public byte[] Gateway;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] IPPorta;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] ChaveCripto;
            /// <summary>
            /// Offset 101, after the 5-byte IPPorta at 92 and the 4-byte ChaveCripto at 97.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public byte[] IPGerenciadorWeb;
            /// <summary>
            /// 32 bytes at offset 116; the next fields start at 148.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] WIFI_SSID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] WIFI_OWNCHAN;
            public byte WIFI_WEP_FLAG;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public byte[] IP_MIT;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] IPPorta_MIT;
            /// <summary>
            /// The two 6-byte fields sit at offsets 171 and 177, kept as raw bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DataHoraUltimaManutencao;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DataHoraUltimaCalibracao;
            public byte TemperaturaCPU;
            public byte ProcessamentoCPU;
            public byte ErrosIntegridade;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] ErrosGerais;
            /// <summary>
            /// NumeroEtiqueta at 189, ContadorEtiquetasImpressas at 191 and QualidadeSinalWifi at
            /// 195: numeric fields at unaligned offsets that Marshal converts in machine byte
            /// order.
            /// </summary>
            public short NumeroEtiqueta;
            public int ContadorEtiquetasImpressas;
            public int QualidadeSinalWifi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] VersaoModeloTreinado;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] VersaoPlacaBalanca;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] VersaoPlacaImpressor;
            /// <summary>
            /// Offset 223, between two 7-byte fields and the 10-byte IdentificadorUnico.
            /// </summary>
            public byte UtilizandoDHCP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] IdentificadorUnico;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public byte[] OrigemCarga;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] DataHoraUltimaCarga;
            /// <summary>
            /// Last field, at offset 254, which ends the record at 262 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] ParametrosIOT;
        }
        /// <summary>
        /// 13 bytes under Pack = 1: raw arrays of 3, 4, 4 and 2 bytes at offsets 0, 3, 7 and 11,
        /// with no number conversion applied when marshalling.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ITEM_ACUMULADO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Codigo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Peso;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Preco;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Transacoes;
        }
        /// <summary>
        /// Exactly 10 inline BUFFER_MENSAGEM elements, so its size is ten times that type's
        /// marshalled size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Mensagem
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public BUFFER_MENSAGEM[] Linhas;
        }
        /// <summary>
        /// Same shape as Mensagem, but its 10 lines use BUFFER_MENSAGEM_H7.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MensagemPrix6
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public BUFFER_MENSAGEM_H7[] Linhas;
        }

        /// <summary>
        /// 12 raw bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Operador
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)] public byte[] Nome;
        }

        /// <summary>
        /// 19 bytes. The first 12 match Operador's layout, so the start of an OperadorCompleto
        /// reads as one; Senha follows at offset 12 and TempoTimeOut at 16.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct OperadorCompleto
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)] public byte[] Nome;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] Senha;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] TempoTimeOut;
        }
        /// <summary>
        /// One 336-byte inline buffer; the type itself marks no boundaries between lines.
        /// </summary>
        public unsafe struct TextoGenerico
        {
            public fixed byte Linhas[336];
        }
        /// <summary>
        /// 2 raw bytes under Pack = 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct VALOR_HORA
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] dadoHora;
        }
        /// <summary>
        /// 10 bytes: raw arrays of 3, 3 and 4 bytes at offsets 0, 3 and 6.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct VALOR_SOBRECARGA
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] DataSobrecarga;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] HoraSobrecarga;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] ValorSobrecarga;
        }
    }
}
