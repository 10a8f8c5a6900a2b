/*
 * Builds a fixed-size byte header in one of six layouts: basic, Flex, scale firmware, display
 * firmware, 20000 and Header 7. Each mode property (PossuiDadosFlex, PossuiDados20000,
 * PossuiHeader7, AtualizaFirmwareBalanca, AtualizaFirmwareDisplay, UtilizaHeader8) calls
 * InicializaHeader. That call refills all six structs with 0x30 bytes, stamps each Versao byte and
 * resets the flags and most counters. Value properties then encode their argument into every
 * layout that has a matching field: flags through ScaleUtilities.ToDigitByte, counts as
 * zero-padded ASCII decimal digits, NumeroPacote as raw BitConverter bytes. QuantidadeBytesHeader
 * and BytesHeader pick one layout with the same priority order and return its marshaled size or
 * its bytes. Set the mode properties before the values, because a later mode change wipes them.
 */
using System;
using Alnolor.Componentes;
using System.Runtime.InteropServices;
using PRIRALIX.MGV.Comunicacao.DesktopService;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
	public partial class HeaderRedeFast
    {
        #region Declaração de Variáveis

        #region Enum

        /// <summary>
        /// Holds the characters stamped into each layout's Versao byte. InicializaHeader casts each
        /// char to byte, so '1' goes out as its ASCII code 0x31. FLEX or EXPORTACAO goes into
        /// CabecalhoFastFlex, the two FIRMWARE constants into the firmware layouts, 20000 into
        /// CabecalhoFast20000 and PRIX6 into CabecalhoFastHeader7.
        /// </summary>
        public struct CONSTANTES
        {
            /// <summary>
            /// Same character as the 0x30 byte that InicializaHeader uses to fill every layout
            /// before it writes versions and defaults.
            /// </summary>
            public const char VALOR_DEFAULT_HEADER = '0';
            /// <summary>
            /// Stamped into CabecalhoFast, the layout that BytesHeader falls back to when none of
            /// the mode flags is true.
            /// </summary>
            public const char VERSAO_HEADER_FAST = '1';
            public const char VERSAO_HEADER_FAST_FLEX = '2';
            public const char VERSAO_HEADER_FAST_FIRMWARE_BALANCA = '3';
            public const char VERSAO_HEADER_FAST_FIRMWARE_DISPLAY = '4';
            /// <summary>
            /// Goes to CabecalhoFast20000.Versao. CabecalhoFastHeader7 receives
            /// VERSAO_HEADER_FAST_PRIX6 instead, so the 20000 layout starts with '6' and the Header
            /// 7 layout with '7'.
            /// </summary>
            public const char VERSAO_HEADER_FAST_20000 = '6';
            public const char VERSAO_HEADER_FAST_PRIX6 = '7';
            /// <summary>
            /// Replaces VERSAO_HEADER_FAST_FLEX in CabecalhoFastFlex.Versao when UtilizaHeader8 is
            /// true; no other layout uses it.
            /// </summary>
            public const char VERSAO_HEADER_FAST_EXPORTACAO = '8';
        }

        #endregion

        #region Structs

        #region Header Tipo 1

        /// <summary>
        /// Basic layout, serialised only when no mode flag is set. Every member is a byte or a byte
        /// buffer, so sequential layout packs them in declaration order without padding. Seven flag
        /// bytes after Versao plus 36 five-byte fields give a Marshal.SizeOf of 8 + 180 = 188.
        /// CharSet.Ansi has nothing to act on because there are no char or string members.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi)]
        private unsafe struct CabecalhoFast
        {
            /// <summary>
            /// First byte of the layout. InicializaHeader writes (byte)VERSAO_HEADER_FAST here
            /// after the fill, so the fill cannot overwrite it.
            /// </summary>
            public byte Versao;
            /// <summary>
            /// The seven flags from here to UltimoFrame are written by the like-named bool
            /// properties through ScaleUtilities.ToDigitByte. Each setter writes the same byte into
            /// every layout that declares that flag.
            /// </summary>
            public byte AtualizarNumeroDeCarga;
            public byte LimparItens;
            public byte LimparImagens;
            public byte LimparInformacaoExtra;
            public byte LimparInformacaoNutricional;
            public byte LimparFornecedor;
            public byte UltimoFrame;

            /// <summary>
            /// Thirty-six five-byte fields start at offset 8. InicializaHeader leaves each of them
            /// filled with 0x30 bytes.
            /// </summary>
            public fixed byte Campo01[5];
            public fixed byte Campo02[5];
            public fixed byte Campo03[5];
            public fixed byte Campo04[5];
            public fixed byte Campo05[5];
            public fixed byte Campo06[5];
            public fixed byte Campo07[5];
            public fixed byte Campo08[5];
            public fixed byte Campo09[5];
            public fixed byte Campo10[5];
            public fixed byte Campo11[5];
            public fixed byte Campo12[5];
            public fixed byte Campo13[5];
            public fixed byte Campo14[5];
            public fixed byte Campo15[5];
            public fixed byte Campo16[5];
            public fixed byte Campo17[5];
            public fixed byte Campo18[5];
            public fixed byte Campo19[5];
            public fixed byte Campo20[5];
            public fixed byte Campo21[5];
            public fixed byte Campo22[5];
            public fixed byte Campo23[5];
            public fixed byte Campo24[5];
            public fixed byte Campo25[5];
            public fixed byte Campo26[5];
            public fixed byte Campo27[5];
            public fixed byte Campo28[5];
            public fixed byte Campo29[5];
            public fixed byte Campo30[5];
            public fixed byte Campo31[5];
            public fixed byte Campo32[5];
            public fixed byte Campo33[5];
            public fixed byte Campo34[5];
            public fixed byte Campo35[5];
            public fixed byte Campo36[5];
        }

        #endregion

        #region Header Tipo 2 (FLEX)

        /// <summary>
        /// Flex layout, chosen when PossuiDadosFlex is set and no firmware, Header 7 or 20000 mode
        /// is on. Its flag block grows to 15 bytes and it carries 52 five-byte fields, so
        /// Marshal.SizeOf gives 15 + 260 = 275. Versao is VERSAO_HEADER_FAST_FLEX, or
        /// VERSAO_HEADER_FAST_EXPORTACAO when UtilizaHeader8 is true.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private unsafe struct CabecalhoFastFlex
        {
            public byte Versao;
            public byte AtualizarNumeroDeCarga;
            public byte LimparItens;
            public byte LimparImagens;
            public byte LimparInformacaoExtra;
            public byte LimparInformacaoNutricional;
            public byte LimparFornecedor;
            public byte UltimoFrame;
            /// <summary>
            /// LimparConservacao through LimparCampoExtra2 exist here and in the 20000 and Header 7
            /// layouts but not in CabecalhoFast, which is why their setters skip the basic layout.
            /// </summary>
            public byte LimparConservacao;
            public byte LimparFracionador;
            public byte LimparCampoExtra1;
            public byte LimparCampoExtra2;
            /// <summary>
            /// The three Reservado bytes keep the 0x30 fill that InicializaHeader writes.
            /// </summary>
            public byte Reservado1;
            public byte Reservado2;
            public byte Reservado3;

            /// <summary>
            /// The field area starts at offset 15. With 52 fields of 5 bytes it ends at offset 275,
            /// the full marshaled size.
            /// </summary>
            public fixed byte Campo01[5];
            public fixed byte Campo02[5];
            public fixed byte Campo03[5];
            public fixed byte Campo04[5];
            public fixed byte Campo05[5];
            public fixed byte Campo06[5];
            public fixed byte Campo07[5];
            public fixed byte Campo08[5];
            public fixed byte Campo09[5];
            public fixed byte Campo10[5];
            public fixed byte Campo11[5];
            public fixed byte Campo12[5];
            public fixed byte Campo13[5];
            public fixed byte Campo14[5];
            public fixed byte Campo15[5];
            public fixed byte Campo16[5];
            public fixed byte Campo17[5];
            public fixed byte Campo18[5];
            public fixed byte Campo19[5];
            public fixed byte Campo20[5];
            public fixed byte Campo21[5];
            public fixed byte Campo22[5];
            public fixed byte Campo23[5];
            public fixed byte Campo24[5];
            public fixed byte Campo25[5];
            public fixed byte Campo26[5];
            public fixed byte Campo27[5];
            public fixed byte Campo28[5];
            public fixed byte Campo29[5];
            public fixed byte Campo30[5];
            public fixed byte Campo31[5];
            public fixed byte Campo32[5];
            public fixed byte Campo33[5];
            public fixed byte Campo34[5];
            public fixed byte Campo35[5];
            public fixed byte Campo36[5];
            public fixed byte Campo37[5];
            public fixed byte Campo38[5];
            public fixed byte Campo39[5];
            public fixed byte Campo40[5];
            public fixed byte Campo41[5];
            public fixed byte Campo42[5];
            public fixed byte Campo43[5];
            public fixed byte Campo44[5];
            public fixed byte Campo45[5];
            public fixed byte Campo46[5];
            public fixed byte Campo47[5];
            public fixed byte Campo48[5];
            public fixed byte Campo49[5];
            public fixed byte Campo50[5];
            public fixed byte Campo51[5];
            public fixed byte Campo52[5];
        }
        #endregion

        #region Header Tipo Balança

        /// <summary>
        /// Utilizado para identificar se está enviando um firmware para a balança 
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private unsafe struct CabecalhoFirmwareBalanca
        {
            /// <summary>
            /// Scale firmware layout: Versao, then 5 + 15 + 10 bytes, so Marshal.SizeOf gives 31.
            /// It wins over every other layout in QuantidadeBytesHeader and BytesHeader, and its
            /// Versao is VERSAO_HEADER_FAST_FIRMWARE_BALANCA.
            /// </summary>
            public byte Versao;

            /// <summary>
            /// Written by PosicaoFrameBinario as zero-padded decimal ASCII with the {0:0000}
            /// format. Any value below 10000 fills four of the five bytes, and the fifth keeps its
            /// fill.
            /// </summary>
            public fixed byte PosicaoFrameBinario[5];

            /// <summary>
            /// Written by IdentificacaoHK with the bytes returned by
            /// Metodos.ConvertStringToByteList. The number of bytes copied comes from that array,
            /// not from the 15 reserved here.
            /// </summary>
            public fixed byte IdentificacaoHK[15];

            /// <summary>
            /// Same width as the {0:0000000000} format used by QtdBytesArquivo. A non-negative int
            /// has at most ten digits, so the setter fills exactly these ten bytes; 1234 is stored
            /// as 0000001234.
            /// </summary>
            public fixed byte QtdBytesArquivo[10];
        }

        #endregion

        #region Header Tipo Displays

        /// <summary>
        /// Utilizado para identificar se está enviando um firmware para o Display
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private unsafe struct CabecalhoFirmwareDisplay
        {
            /// <summary>
            /// Same 31-byte structure as CabecalhoFirmwareBalanca, differing only by its Versao,
            /// VERSAO_HEADER_FAST_FIRMWARE_DISPLAY. The PosicaoFrameBinario, IdentificacaoHK and
            /// QtdBytesArquivo setters write both firmware layouts in one call.
            /// </summary>
            public byte Versao;

            public fixed byte PosicaoFrameBinario[5];

            public fixed byte IdentificacaoHK[15];

            public fixed byte QtdBytesArquivo[10];
        }

        #endregion

        #region Header Tipo 20000 (PRIX)

        /// <summary>
        /// Used when PossuiDados20000 is set and neither firmware mode nor PossuiHeader7 is.
        /// Fourteen flag bytes, a two-byte NumeroPacote and 61 five-byte fields give a
        /// Marshal.SizeOf of 14 + 2 + 305 = 321.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private unsafe struct CabecalhoFast20000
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
            /// LimparCampoExtra3 and LimparCampoExtra4 appear only here and in
            /// CabecalhoFastHeader7, so their setters write just these two layouts.
            /// </summary>
            public byte LimparCampoExtra3;
            public byte LimparCampoExtra4;

            /// <summary>
            /// NumeroPacote holds the raw bytes of a ushort from BitConverter.GetBytes, not ASCII
            /// digits, and two bytes match a ushort exactly. Every other multi-byte field in this
            /// layout holds digits.
            /// </summary>
            public fixed byte NumeroPacote[2];
            /// <summary>
            /// From NCarga onward each field is five bytes, and its setter writes the count as
            /// decimal ASCII through CarregaDadoComTamanhoDoCampoFormatado. NCarga = 7 puts 0x30
            /// 0x30 0x30 0x37 into the first four bytes and leaves the fifth as initialised.
            /// </summary>
            public fixed byte NCarga[5];
            public fixed byte QtdCharDescritivo[5];
            public fixed byte QtdCharNovoDescritivo[5];
            public fixed byte QtdCharFrameItens[5];
            public fixed byte QtdCharFramePrecosAlterados[5];
            public fixed byte QtdCharFrameSlotsImagem[5];
            public fixed byte QtdCharFrameInforExtra[5];
            public fixed byte QtdCharFrameInforNutricional[5];
            public fixed byte QtdCharFrameFornecedores[5];
            public fixed byte QtdCharFrameExclusaoItem[5];
            public fixed byte QtdCharFrameExclusaoInforExtra[5];
            public fixed byte QtdCharFrameExclusaoInforNutricional[5];
            public fixed byte QtdCharFrameExclusaoFornecedor[5];
            public fixed byte QtdCharFrameTara[5];
            public fixed byte QtdCharFrameEtiquetas[5];
            public fixed byte ItensExcluir[5];
            public fixed byte InforExtrasExcluir[5];
            public fixed byte InforNutricionaisExcluir[5];
            public fixed byte FornecedoresExcluir[5];
            public fixed byte EtiquetasTransmitir[5];
            public fixed byte ConfiguracaoTransmitir[5];
            public fixed byte ItensTransmitir[5];
            public fixed byte ItensAlteradosTransmitir[5];
            public fixed byte PrecosAlteradosTransmitir[5];
            public fixed byte Teclado1Transmitir[5];
            public fixed byte Teclado2Transmitir[5];
            public fixed byte Teclado3Transmitir[5];
            public fixed byte MensagemTransmitir[5];
            public fixed byte TextoGenericoTransmitir[5];
            public fixed byte SlotsImagemTransmitir[5];
            public fixed byte InforExtrasTransmitir[5];
            public fixed byte InforExtrasAlteradasTransmitir[5];
            public fixed byte InforNutricionaisTransmitir[5];
            public fixed byte InforNutricionaisAlteradasTransmitir[5];
            public fixed byte FornecedoresTransmitir[5];
            public fixed byte FornecedoresAlteradosTransmitir[5];
            public fixed byte TarasTransmitir[5];
            /// <summary>
            /// The Conservacao, Fracionador and CampoExtra groups each follow one pattern: a
            /// QtdCharFrame field, then Transmitir, AlteradosTransmitir and Excluir counts.
            /// </summary>
            public fixed byte QtdCharFrameConservacao[5];
            public fixed byte ConservacoesTransmitir[5];
            public fixed byte ConservacoesAlteradasTransmitir[5];
            public fixed byte ConservacoesExcluir[5];
            public fixed byte QtdCharFrameFracionador[5];
            public fixed byte FracionadoresTransmitir[5];
            public fixed byte FracionadoresAlteradosTransmitir[5];
            public fixed byte FracionadoresExcluir[5];
            public fixed byte QtdCharFrameCampoExtra1[5];
            public fixed byte CampoExtra1Transmitir[5];
            public fixed byte CamposExtras1AlteradosTransmitir[5];
            public fixed byte CamposExtras1Excluir[5];
            public fixed byte QtdCharFrameCampoExtra2[5];
            public fixed byte CampoExtra2Transmitir[5];
            public fixed byte CamposExtras2AlteradosTransmitir[5];
            public fixed byte CamposExtras2Excluir[5];
            public fixed byte QtdCharFrameCampoExtra3[5];
            public fixed byte CampoExtra3Transmitir[5];
            public fixed byte CamposExtras3AlteradosTransmitir[5];
            public fixed byte CamposExtras3Excluir[5];
            public fixed byte QtdCharFrameCampoExtra4[5];
            public fixed byte CampoExtra4Transmitir[5];
            public fixed byte CamposExtras4AlteradosTransmitir[5];
            public fixed byte CamposExtras4Excluir[5];
        }

        #endregion

        #region Header Tipo 7
        /// <summary>
        /// Header 7 layout. QuantidadeBytesHeader and BytesHeader choose it ahead of the 20000 and
        /// Flex layouts but after both firmware modes. It adds one flag byte, LimparMidia, and one
        /// trailing field, QtdMidiasEnviadas, to the 20000 set, giving 15 + 2 + 62 × 5 = 327 bytes.
        /// Its Versao is VERSAO_HEADER_FAST_PRIX6.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private unsafe struct CabecalhoFastHeader7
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
            /// <summary>
            /// Exists only in this layout, so its setter writes nowhere else.
            /// </summary>
            public byte LimparMidia;

            /// <summary>
            /// The fields from NumeroPacote to CamposExtras4Excluir repeat CabecalhoFast20000 in
            /// the same order and widths. The two layouts therefore differ only at LimparMidia and
            /// at the trailing QtdMidiasEnviadas.
            /// </summary>
            public fixed byte NumeroPacote[2];
            public fixed byte NCarga[5];
            public fixed byte QtdCharDescritivo[5];
            public fixed byte QtdCharNovoDescritivo[5];
            public fixed byte QtdCharFrameItens[5];
            public fixed byte QtdCharFramePrecosAlterados[5];
            public fixed byte QtdCharFrameSlotsImagem[5];
            public fixed byte QtdCharFrameInforExtra[5];
            public fixed byte QtdCharFrameInforNutricional[5];
            public fixed byte QtdCharFrameFornecedores[5];
            public fixed byte QtdCharFrameExclusaoItem[5];
            public fixed byte QtdCharFrameExclusaoInforExtra[5];
            public fixed byte QtdCharFrameExclusaoInforNutricional[5];
            public fixed byte QtdCharFrameExclusaoFornecedor[5];
            public fixed byte QtdCharFrameTara[5];
            public fixed byte QtdCharFrameEtiquetas[5];
            public fixed byte ItensExcluir[5];
            public fixed byte InforExtrasExcluir[5];
            public fixed byte InforNutricionaisExcluir[5];
            public fixed byte FornecedoresExcluir[5];
            public fixed byte EtiquetasTransmitir[5];
            public fixed byte ConfiguracaoTransmitir[5];
            public fixed byte ItensTransmitir[5];
            public fixed byte ItensAlteradosTransmitir[5];
            public fixed byte PrecosAlteradosTransmitir[5];
            public fixed byte Teclado1Transmitir[5];
            public fixed byte Teclado2Transmitir[5];
            public fixed byte Teclado3Transmitir[5];
            public fixed byte MensagemTransmitir[5];
            public fixed byte TextoGenericoTransmitir[5];
            public fixed byte SlotsImagemTransmitir[5];
            public fixed byte InforExtrasTransmitir[5];
            public fixed byte InforExtrasAlteradasTransmitir[5];
            public fixed byte InforNutricionaisTransmitir[5];
            public fixed byte InforNutricionaisAlteradasTransmitir[5];
            public fixed byte FornecedoresTransmitir[5];
            public fixed byte FornecedoresAlteradosTransmitir[5];
            public fixed byte TarasTransmitir[5];
            public fixed byte QtdCharFrameConservacao[5];
            public fixed byte ConservacoesTransmitir[5];
            public fixed byte ConservacoesAlteradasTransmitir[5];
            public fixed byte ConservacoesExcluir[5];
            public fixed byte QtdCharFrameFracionador[5];
            public fixed byte FracionadoresTransmitir[5];
            public fixed byte FracionadoresAlteradosTransmitir[5];
            public fixed byte FracionadoresExcluir[5];
            public fixed byte QtdCharFrameCampoExtra1[5];
            public fixed byte CampoExtra1Transmitir[5];
            public fixed byte CamposExtras1AlteradosTransmitir[5];
            public fixed byte CamposExtras1Excluir[5];
            public fixed byte QtdCharFrameCampoExtra2[5];
            public fixed byte CampoExtra2Transmitir[5];
            public fixed byte CamposExtras2AlteradosTransmitir[5];
            public fixed byte CamposExtras2Excluir[5];
            public fixed byte QtdCharFrameCampoExtra3[5];
            public fixed byte CampoExtra3Transmitir[5];
            public fixed byte CamposExtras3AlteradosTransmitir[5];
            public fixed byte CamposExtras3Excluir[5];
            public fixed byte QtdCharFrameCampoExtra4[5];
            public fixed byte CampoExtra4Transmitir[5];
            public fixed byte CamposExtras4AlteradosTransmitir[5];
            public fixed byte CamposExtras4Excluir[5];
            /// <summary>
            /// Only this layout has QtdMidiasEnviadas. Its setter passes this pointer in the fourth
            /// slot of AtribuicaoDadoQuatroBytes and null in the others.
            /// </summary>
            public fixed byte QtdMidiasEnviadas[5];
        }
        #endregion

        #endregion

        #region PrivateVariables

        /// <summary>
        /// Mode flags, each with a property whose setter calls InicializaHeader. Together they pick
        /// the struct that QuantidadeBytesHeader and BytesHeader use, in this priority:
        /// AtualizaFirmwareBalanca, AtualizaFirmwareDisplay, PossuiHeader7, PossuiDados20000,
        /// PossuiDadosFlex, then the basic layout.
        /// </summary>
        private bool possuiDadosFlex;
        private bool possuiDados20000;
        private bool possuiHeader7;
        private bool atualizaFirmwareBalanca;
        /// <summary>
        /// InicializaHeader sets this to 100 when either firmware mode is on and to 0 otherwise.
        /// The property setter can change it, but the next InicializaHeader call overwrites it.
        /// </summary>
        private int correcaoBytesPalavraConhecida;
        private bool atualizaFirmwareDisplay;
        private bool utilizaHeader8;
        /// <summary>
        /// One instance of each layout is kept as a value-type field of this object. Setters change
        /// these in place through pinned pointers. Every layout that declares a field receives the
        /// value whatever the current mode is, and the mode only decides which one is serialised.
        /// </summary>
        private CabecalhoFast cabecalhoRedefast;
        private CabecalhoFastFlex cabecalhoRedefastFlex;
        private CabecalhoFirmwareBalanca cabecalhoFirmwareBalanca;
        private CabecalhoFirmwareDisplay cabecalhoFirmwareDisplay;
        private CabecalhoFast20000 cabecalhoRedefast20000;
        private CabecalhoFastHeader7 cabecalhoRedefastHeader7;

        /// <summary>
        /// Backing fields hold the last value given to each property, while the structs hold the
        /// encoded form. For the members InicializaValoresDefaultFlags lists, both sides are reset
        /// together because it goes through the setters.
        /// </summary>
        private bool ultimoFrame;
        private bool atualizarNumeroDeCarga;
        private bool limparItens;
        private bool limparImagens;
        private bool limparInformacaoExtra;
        private bool limparInformacaoNutricional;
        private bool limparFornecedor;
        private bool limparConservacao;
        private bool limparFracionador;
        private bool limparCampoExtra1;
        private bool limparCampoExtra2;
        private bool limparCampoExtra3;
        private bool limparCampoExtra4;
        private bool limparMidia;

        /// <summary>
        /// A ushort because NumeroPacote is sent as the two raw bytes of this type.
        /// </summary>
        private ushort numeroPacote;
        /// <summary>
        /// Counts are kept as int and encoded as decimal ASCII when set. NCarga and the QtdChar
        /// sizes other than QtdCharFrameInforNutricional are absent from
        /// InicializaValoresDefaultFlags. After a rebuild their getters still return the old value,
        /// while their header bytes are back to the 0x30 fill.
        /// </summary>
        private int nCarga;
        private int qtdCharDescritivo;
        private int qtdCharNovoDescritivo;
        private int qtdCharFrameItens;
        private int qtdCharFramePrecosAlterados;
        private int qtdCharFrameSlotsImagem;
        private int qtdCharFrameInforExtra;
        private int qtdCharFrameInforNutricional;
        private int qtdCharFrameFornecedores;
        private int qtdCharFrameExclusaoItem;
        private int qtdCharFrameExclusaoInforExtra;
        private int qtdCharFrameExclusaoInforNutricional;
        private int qtdCharFrameExclusaoFornecedor;
        private int qtdCharFrameTara;
        private int qtdCharFrameEtiquetas;
        private int itensExcluir;
        private int inforExtrasExcluir;
        private int inforNutricionaisExcluir;
        private int fornecedoresExcluir;
        private int etiquetasTransmitir;
        private int configuracaoTransmitir;
        private int itensTransmitir;
        private int itensAlteradosTransmitir;
        private int precosAlteradosTransmitir;
        private int teclado1Transmitir;
        private int teclado2Transmitir;
        private int teclado3Transmitir;
        private int mensagemTransmitir;
        private int textoGenericoTransmitir;
        /// <summary>
        /// qtdBytesArquivo, identificacaoHK and posicaoFrameBinario feed only the two firmware
        /// layouts.
        /// </summary>
        private int qtdBytesArquivo;
        private string identificacaoHK;
        private int posicaoFrameBinario;
        private int slotsImagemTransmitir;
        private int inforExtrasTransmitir;
        private int inforExtrasAlteradasTransmitir;

        private int inforNutricionaisTransmitir;
        private int inforNutricionaisAlteradasTransmitir;
        private int fornecedoresTransmitir;
        private int fornecedoresAlteradosTransmitir;
        private int tarasTransmitir;
        /// <summary>
        /// Spelled without the second r. Its property writes the QtdCharFrameConservacao field of
        /// the 20000 and Header 7 layouts.
        /// </summary>
        private int qtdCharFrameConsevacao;
        private int conservacoesTransmitir;
        private int conservacoesAlteradasTransmitir;
        private int conservacoesExcluir;
        private int qtdCharFrameFracionador;
        private int fracionadoresTransmitir;
        private int fracionadoresAlteradosTransmitir;
        private int fracionadoresExcluir;
        private int qtdCharFrameCampoExtra1;
        private int campoExtra1Transmitir;
        private int camposExtras1AlteradosTransmitir;
        private int camposExtras1Excluir;
        private int qtdCharFrameCampoExtra2;
        private int campoExtra2Transmitir;
        private int camposExtras2AlteradosTransmitir;
        private int camposExtras2Excluir;
        private int qtdCharFrameCampoExtra3;
        private int campoExtra3Transmitir;
        private int camposExtras3AlteradosTransmitir;
        private int camposExtras3Excluir;
        private int qtdCharFrameCampoExtra4;
        private int campoExtra4Transmitir;
        private int camposExtras4AlteradosTransmitir;
        private int camposExtras4Excluir;
        /// <summary>
        /// Only CabecalhoFastHeader7 has a field for this count.
        /// </summary>
        private int qtdMidiasEnviadas;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Does not call InicializaHeader. Until a mode property is set or InicializaHeader is
        /// called directly, every layout, including Versao, holds zero bytes rather than the 0x30
        /// fill and the version characters.
        /// </summary>
        public HeaderRedeFast()
        {}

        #endregion

        #region Properties

        /// <summary>
        /// Indica se possui dados slots de imagens FAST ou somente da prix que não utiliza esse recurso
        /// </summary>
        public bool PossuiDadosFlex
        {
            get { return possuiDadosFlex; }
            set
            {
                possuiDadosFlex = value;
                // Rebuilds all six layouts and resets the flags and most counters, so any value
                // set before this point is lost. Set the mode properties first and the values
                // afterwards.
                InicializaHeader();
            }
        }

        /// <summary>
        /// Indica se possui dados 20000
        /// </summary>
        public bool PossuiDados20000
        {
            get { return possuiDados20000; }
            set
            {
                possuiDados20000 = value;
                // Same rebuild as PossuiDadosFlex. When both flags are true, 20000 outranks Flex
                // in the layout choice.
                InicializaHeader();
            }
        }

        /// <summary>
        /// Indica se possui importação com Header 7
        /// </summary>
        public bool PossuiHeader7 {
            get { return possuiHeader7; }
            set
            {
                possuiHeader7 = value;
                // When several of PossuiHeader7, PossuiDados20000 and PossuiDadosFlex are true,
                // Header 7 is the one serialised.
                InicializaHeader();
            }
        }

        public bool AtualizaFirmwareBalanca
        {
            get { return atualizaFirmwareBalanca; }
            set
            {
                // The two firmware modes exclude each other. Turning this one on clears
                // atualizaFirmwareDisplay through its field rather than its property, so
                // InicializaHeader runs only once. Turning it off leaves the display mode as it
                // was.
                atualizaFirmwareBalanca = value;

                if (atualizaFirmwareBalanca)
                    atualizaFirmwareDisplay = false;

                // Runs after the exclusion, so CorrecaoBytesPalavraConhecida is computed from the
                // final pair of firmware flags.
                InicializaHeader();
            }
        }

        /// <summary>
        /// A plain stored value with no link to the header bytes; every mode change overwrites it
        /// with 0 or 100.
        /// </summary>
        public int CorrecaoBytesPalavraConhecida
        {
            get { return correcaoBytesPalavraConhecida; }
            set { correcaoBytesPalavraConhecida = value; }
        }

        public bool AtualizaFirmwareDisplay
        {
            get { return atualizaFirmwareDisplay; }
            set
            {
                atualizaFirmwareDisplay = value;

                // Mirror of AtualizaFirmwareBalanca: turning this on clears the scale firmware
                // flag through its field before the single rebuild.
                if (atualizaFirmwareDisplay)
                    atualizaFirmwareBalanca = false;

                InicializaHeader();
            }
        }

        public bool UtilizaHeader8
        {
            get { return utilizaHeader8; }
            set
            {
                utilizaHeader8 = value;
                // Only changes the Versao written into CabecalhoFastFlex; PossuiDadosFlex and the
                // higher-priority modes still choose the layout. Because the setter rebuilds, the
                // new version byte takes effect at once, but every previously set value is reset
                // as well.
                InicializaHeader();
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Returns the marshaled size of the layout that BytesHeader would serialise. Either
        /// firmware mode gives 31, Header 7 gives 327, 20000 gives 321, Flex gives 275 and the
        /// basic layout gives 188. The result depends only on the mode flags, not on any field
        /// contents.
        /// </summary>
        public int QuantidadeBytesHeader()
        {
            int qtdBytes = 0;

            // This chain must keep the same order as the one in BytesHeader, or the reported size
            // would describe a different layout from the bytes produced.
            if (AtualizaFirmwareBalanca)
                qtdBytes = Marshal.SizeOf(cabecalhoFirmwareBalanca);
            else if (AtualizaFirmwareDisplay)
                qtdBytes = Marshal.SizeOf(cabecalhoFirmwareDisplay);
            else if (PossuiHeader7)
                qtdBytes = Marshal.SizeOf(cabecalhoRedefastHeader7);
            else if (PossuiDados20000)
                qtdBytes = Marshal.SizeOf(cabecalhoRedefast20000);
            else if (PossuiDadosFlex)
                qtdBytes = Marshal.SizeOf(cabecalhoRedefastFlex);
            else
                qtdBytes = Marshal.SizeOf(cabecalhoRedefast);



            return qtdBytes;
        }

        /// <summary>
        /// Serialises the selected layout with Metodos.StructureToByteArray, using the same
        /// priority as QuantidadeBytesHeader. With PossuiHeader7 and PossuiDados20000 both true,
        /// the Header 7 branch matches first, so the 327-byte CabecalhoFastHeader7 is returned.
        /// </summary>
        public byte[] BytesHeader()
        {
            // Every branch of the chain below reassigns this, so the empty array is not what the
            // method returns.
            var headerBytes = new byte[0];

            if (AtualizaFirmwareBalanca)
                headerBytes = Metodos.StructureToByteArray(cabecalhoFirmwareBalanca);

            else if (AtualizaFirmwareDisplay)
                headerBytes = Metodos.StructureToByteArray(cabecalhoFirmwareDisplay);
            else if (PossuiHeader7)
                headerBytes = Metodos.StructureToByteArray(cabecalhoRedefastHeader7);
            else if (PossuiDados20000)
                headerBytes = Metodos.StructureToByteArray(cabecalhoRedefast20000);
            else if (PossuiDadosFlex)
                headerBytes = Metodos.StructureToByteArray(cabecalhoRedefastFlex);
            else
                headerBytes = Metodos.StructureToByteArray(cabecalhoRedefast);


            return headerBytes;
        }

        #region Inicializa

        /// <summary>
        /// Rebuilds all six layouts whatever the current mode, so a later mode switch finds each
        /// one ready. Each block sizes a buffer with Marshal.SizeOf, fills it, copies it into the
        /// struct and writes that layout's Versao. It then restores the default flags and counts
        /// and sets CorrecaoBytesPalavraConhecida. Every mode setter calls this, so it also
        /// discards the values set before.
        /// </summary>
        public void InicializaHeader()
        {
            #region Header Comum

            //
            //Cabeçalho Padrão

            var bytes = new byte[Marshal.SizeOf(cabecalhoRedefast)];
            // 0x30 is the ASCII code of '0', so every field starts as a run of '0' characters
            // rather than binary zero.
            Metodos.MemSet(bytes, 0x30);

            // The struct is boxed into an object so Metodos.ByteArrayToStructure can return the
            // filled copy through the ref parameter.
            object headerBytes = cabecalhoRedefast;

            Metodos.ByteArrayToStructure(bytes, ref headerBytes);

            // Unboxes the filled copy back into the field. Without this assignment the field would
            // keep its previous contents.
            cabecalhoRedefast = (CabecalhoFast)headerBytes;

            // Written after the copy, because the fill would otherwise leave 0x30 in Versao.
            cabecalhoRedefast.Versao = (byte)CONSTANTES.VERSAO_HEADER_FAST;

            //
           //Cabeçalho com formulários

            var bytesFlex = new byte[Marshal.SizeOf(cabecalhoRedefastFlex)];

            Metodos.MemSet(bytesFlex, 0x30);

            object headerBytesFlex = cabecalhoRedefastFlex;

            Metodos.ByteArrayToStructure(bytesFlex, ref headerBytesFlex);

            cabecalhoRedefastFlex = (CabecalhoFastFlex)headerBytesFlex;
            // UtilizaHeader8 is read here, so both its own setter and any later rebuild choose
            // between VERSAO_HEADER_FAST_EXPORTACAO and VERSAO_HEADER_FAST_FLEX.
            if (UtilizaHeader8)
                cabecalhoRedefastFlex.Versao = (byte)CONSTANTES.VERSAO_HEADER_FAST_EXPORTACAO;
            else
                cabecalhoRedefastFlex.Versao = (byte)CONSTANTES.VERSAO_HEADER_FAST_FLEX;

            //
            //Cabeçalho do tipo balança
            var bytesBalanca = new byte[Marshal.SizeOf(cabecalhoFirmwareBalanca)];
            Metodos.MemSet(bytesBalanca, 0x30);

            object headerBytesBalanca = cabecalhoFirmwareBalanca;

            Metodos.ByteArrayToStructure(bytesBalanca, ref headerBytesBalanca);

            cabecalhoFirmwareBalanca = (CabecalhoFirmwareBalanca)headerBytesBalanca;

            // The scale and display firmware structs share one layout and are told apart only by
            // the version byte written here and in the display block.
            cabecalhoFirmwareBalanca.Versao = (byte)CONSTANTES.VERSAO_HEADER_FAST_FIRMWARE_BALANCA;

            //
            //Cabeçalho do tipo Display
            var bytesDispley = new byte[Marshal.SizeOf(cabecalhoFirmwareDisplay)];

            Metodos.MemSet(bytesDispley, 0x30);

            object headerBytesDispley = cabecalhoFirmwareDisplay;

            Metodos.ByteArrayToStructure(bytesDispley, ref headerBytesDispley);

            cabecalhoFirmwareDisplay = (CabecalhoFirmwareDisplay)headerBytesDispley;
            cabecalhoFirmwareDisplay.Versao = (byte)CONSTANTES.VERSAO_HEADER_FAST_FIRMWARE_DISPLAY;
            //
            //Cabeçalho Tipo PRIX
            var bytes20000 = new byte[Marshal.SizeOf(cabecalhoRedefast20000)];

            Metodos.MemSet(bytes20000, 0x30);

            object headerBytes20000 = cabecalhoRedefast20000;

            Metodos.ByteArrayToStructure(bytes20000, ref headerBytes20000);

            cabecalhoRedefast20000 = (CabecalhoFast20000)headerBytes20000;

            cabecalhoRedefast20000.Versao = (byte)CONSTANTES.VERSAO_HEADER_FAST_20000;

            //
            //Cabeçalho Header 7
            var bytesHeader7 = new byte[Marshal.SizeOf(cabecalhoRedefastHeader7)];

            Metodos.MemSet(bytesHeader7, 0x30);

            object headerBytesHeader7 = cabecalhoRedefastHeader7;

            Metodos.ByteArrayToStructure(bytesHeader7, ref headerBytesHeader7);

            cabecalhoRedefastHeader7 = (CabecalhoFastHeader7)headerBytesHeader7;

            cabecalhoRedefastHeader7.Versao = (byte)CONSTANTES.VERSAO_HEADER_FAST_PRIX6;

            // Must run after all six structs are rebuilt. The default setters write encoded values
            // into the fresh structs, and any earlier writes would be overwritten by the fill.
            InicializaValoresDefaultFlags();

            // Reset first, then raised to 100 for either firmware mode. A value set through the
            // property before a mode change does not survive.
            CorrecaoBytesPalavraConhecida = 0;

            if (AtualizaFirmwareBalanca || AtualizaFirmwareDisplay)
            {
                CorrecaoBytesPalavraConhecida = 100;
            }
            #endregion
        }
        #endregion

        #region Metodos Internos

        private void InicializaValoresDefaultFlags()
        {
            #region  Header7
            // Unlike the other counts, this one is reset to the marshaled size of an ac.bc
            // instance rather than 0. The setter writes that size as ASCII digits into both large
            // layouts.
            QtdCharFrameInforNutricional = Marshal.SizeOf(new ac.bc());


            // Every assignment below goes through a property setter, so each one clears the
            // backing field and writes the encoded default into the layouts that have the field.
            // Flags go through ScaleUtilities.ToDigitByte(false), and counts become 0000 in the
            // first four bytes of their field.
            AtualizarNumeroDeCarga = false;
            CampoExtra1Transmitir = 0;
            CamposExtras1AlteradosTransmitir = 0;
            CamposExtras1Excluir = 0;
            LimparCampoExtra1 = false;
            CampoExtra2Transmitir = 0;
            CamposExtras2AlteradosTransmitir = 0;
            CamposExtras2Excluir = 0;
            LimparCampoExtra2 = false;
            CampoExtra3Transmitir = 0;
            CamposExtras3AlteradosTransmitir = 0;
            CamposExtras3Excluir = 0;
            LimparCampoExtra3 = false;
            CampoExtra4Transmitir = 0;
            CamposExtras4AlteradosTransmitir = 0;
            CamposExtras4Excluir = 0;
            LimparCampoExtra4 = false;
            ConservacoesTransmitir = 0;
            ConservacoesAlteradasTransmitir = 0;
            ConservacoesExcluir = 0;
            LimparConservacao = false;
            FornecedoresTransmitir = 0;
            FornecedoresAlteradosTransmitir = 0;
            FornecedoresExcluir = 0;
            LimparFornecedor = false;
            FracionadoresTransmitir = 0;
            FracionadoresAlteradosTransmitir = 0;
            FracionadoresExcluir = 0;
            LimparFracionador = false;
            InforExtrasTransmitir = 0;
            InforExtrasAlteradasTransmitir = 0;
            InforExtrasExcluir = 0;
            LimparInformacaoExtra = false;
            InforNutricionaisTransmitir = 0;
            InforNutricionaisAlteradasTransmitir = 0;
            InforNutricionaisExcluir = 0;
            LimparInformacaoNutricional = false;
            ItensTransmitir = 0;
            ItensAlteradosTransmitir = 0;
            ItensExcluir = 0;
            LimparItens = false;
            ConfiguracaoTransmitir = 0;
            EtiquetasTransmitir = 0;
            LimparImagens = false;
            MensagemTransmitir = 0;
            PrecosAlteradosTransmitir = 0;
            SlotsImagemTransmitir = 0;
            TarasTransmitir = 0;
            Teclado1Transmitir = 0;
            Teclado2Transmitir = 0;
            Teclado3Transmitir = 0;
            TextoGenericoTransmitir = 0;
            // Writes 0000000000 into the ten QtdBytesArquivo bytes of both firmware layouts.
            QtdBytesArquivo = 0;
            UltimoFrame = false;
            LimparMidia = false;
            // Writes two binary zero bytes into NumeroPacote of the 20000 and Header 7 layouts,
            // replacing the 0x30 fill there.
            NumeroPacote = 0;
            QtdMidiasEnviadas = 0;
            #endregion
        }

        /// <summary>
        /// Formats a count as at least four decimal digits and returns one byte per character. For
        /// 42 the string is 0042 and the bytes are 0x30 0x30 0x34 0x32. For 12345 the format adds a
        /// fifth digit and five bytes come back. The length of the result, not the field width,
        /// decides how many bytes the callers copy.
        /// </summary>
        private byte[] CarregaDadoComTamanhoDoCampoFormatado(int dado)
        {
            var val = string.Format("{0:0000}", dado).ToCharArray();

            var valBytes = new byte[val.Length];

            // Digit characters have codes below 128, so the cast to byte keeps each one as its
            // ASCII code.
            for (var i = 0; i < val.Length; i++)
                valBytes[i] = (byte)val[i];

            return valBytes;
        }

        /// <summary>
        /// Same conversion with a format chosen by the caller. QtdBytesArquivo passes
        /// {0:0000000000}, so 1234 becomes the ten bytes of 0000001234, and PosicaoFrameBinario
        /// passes {0:0000}.
        /// </summary>
        private byte[] CarregaDadoQualquerFormatado(int dado, string formatacao)
        {
            var val = string.Format(formatacao, dado).ToCharArray();

            var valBytes = new byte[val.Length];

            for (var i = 0; i < val.Length; i++)
            {
                valBytes[i] = (byte)val[i];
            }
            return valBytes;
        }

        /// <summary>
        /// Copies one encoded value into up to four destinations and skips any null pointer.
        /// Callers put the firmware pair in the first two slots and the 20000 and Header 7 pair in
        /// the last two, passing null where a layout lacks the field. The count handed to
        /// ScaleUtilities.CopyBytes is dado.Length, so the caller's encoding decides how many bytes
        /// land in each field.
        /// </summary>
        private unsafe void AtribuicaoDadoQuatroBytes(byte* destino1, byte* destino2, byte* destino3, byte* destino4, byte[] dado)
        {
            // Pins dado so its address stays valid during the copies. An empty array makes
            // &dado[0] throw IndexOutOfRangeException before anything is copied.
            fixed (byte* origem = &dado[0])
            {

                // Each destination is copied from the same pinned source independently, so a null
                // in one slot does not affect the others.
                if (destino1 != null)
                    ScaleUtilities.CopyBytes(destino1, origem, dado.Length);

                if (destino2 != null)
                    ScaleUtilities.CopyBytes(destino2, origem, dado.Length);

                if (destino3 != null)
                    ScaleUtilities.CopyBytes(destino3, origem, dado.Length);

                if (destino4 != null)
                    ScaleUtilities.CopyBytes(destino4, origem, dado.Length);
            }
        }

        /// <summary>
        /// Same body as AtribuicaoDadoQuatroBytes. Only IdentificacaoHK calls it, with the two
        /// firmware layouts in the first two slots.
        /// </summary>
        private unsafe void AtribuicaoDadoDozeBytes(byte* destino1, byte* destino2, byte* destino3, byte* destino4, byte[] dado)
        {
            fixed (byte* origem = &dado[0])
            {

                if (destino1 != null)
                    ScaleUtilities.CopyBytes(destino1, origem, dado.Length);

                if (destino2 != null)
                    ScaleUtilities.CopyBytes(destino2, origem, dado.Length);

                if (destino3 != null)
                    ScaleUtilities.CopyBytes(destino3, origem, dado.Length);

                if (destino4 != null)
                    ScaleUtilities.CopyBytes(destino4, origem, dado.Length);
            }
        }

        #endregion

        #region Properties dos Headers35
        /// <summary>
        /// Each flag setter stores the bool and writes ScaleUtilities.ToDigitByte(value) into every
        /// layout that declares the flag. UltimoFrame exists in the basic, Flex, 20000 and Header 7
        /// layouts but not in the firmware ones.
        /// </summary>
        public bool UltimoFrame
        {
            get { return ultimoFrame; }
            set
            {
                ultimoFrame = value;
                cabecalhoRedefast.UltimoFrame = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastFlex.UltimoFrame = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefast20000.UltimoFrame = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastHeader7.UltimoFrame = ScaleUtilities.ToDigitByte(value);
            }
        }

        /// <summary>
        /// Written to the same four layouts as UltimoFrame; InicializaValoresDefaultFlags sets it
        /// back to false on every rebuild.
        /// </summary>
        public bool AtualizarNumeroDeCarga
        {
            get { return atualizarNumeroDeCarga; }
            set
            {
                atualizarNumeroDeCarga = value;
                cabecalhoRedefast.AtualizarNumeroDeCarga = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastFlex.AtualizarNumeroDeCarga = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefast20000.AtualizarNumeroDeCarga = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastHeader7.AtualizarNumeroDeCarga = ScaleUtilities.ToDigitByte(value);
            }
        }

        /// <summary>
        /// LimparItens through LimparFornecedor also go to all four non-firmware layouts, since
        /// each of them declares these flag bytes.
        /// </summary>
        public bool LimparItens
        {
            get { return limparItens; }
            set
            {
                limparItens = value;
                cabecalhoRedefast.LimparItens = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastFlex.LimparItens = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefast20000.LimparItens = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastHeader7.LimparItens = ScaleUtilities.ToDigitByte(value);
            }
        }

        public bool LimparImagens
        {
            get { return limparImagens; }
            set
            {
                limparImagens = value;
                cabecalhoRedefast.LimparImagens = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastFlex.LimparImagens = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefast20000.LimparImagens = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastHeader7.LimparImagens = ScaleUtilities.ToDigitByte(value);
            }
        }

        public bool LimparInformacaoExtra
        {
            get { return limparInformacaoExtra; }
            set
            {
                limparInformacaoExtra = value;
                cabecalhoRedefast.LimparInformacaoExtra = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastFlex.LimparInformacaoExtra = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefast20000.LimparInformacaoExtra = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastHeader7.LimparInformacaoExtra = ScaleUtilities.ToDigitByte(value);
            }
        }

        public bool LimparInformacaoNutricional
        {
            get { return limparInformacaoNutricional; }
            set
            {
                limparInformacaoNutricional = value;
                cabecalhoRedefast.LimparInformacaoNutricional = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastFlex.LimparInformacaoNutricional = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefast20000.LimparInformacaoNutricional = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastHeader7.LimparInformacaoNutricional = ScaleUtilities.ToDigitByte(value);
            }
        }

        public bool LimparFornecedor
        {
            get { return limparFornecedor; }
            set
            {
                limparFornecedor = value;
                cabecalhoRedefast.LimparFornecedor = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastFlex.LimparFornecedor = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefast20000.LimparFornecedor = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastHeader7.LimparFornecedor = ScaleUtilities.ToDigitByte(value);
            }
        }

        /// <summary>
        /// From here on the flags are absent from CabecalhoFast, so the basic layout is not
        /// written. LimparConservacao, LimparFracionador and LimparCampoExtra1 and 2 go to the
        /// Flex, 20000 and Header 7 layouts.
        /// </summary>
        public bool LimparConservacao
        {
            get { return limparConservacao; }
            set
            {
                limparConservacao = value;
                cabecalhoRedefastFlex.LimparConservacao = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefast20000.LimparConservacao = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastHeader7.LimparConservacao = ScaleUtilities.ToDigitByte(value);
            }
        }

        public bool LimparFracionador
        {
            get { return limparFracionador; }
            set
            {
                limparFracionador = value;
                cabecalhoRedefastFlex.LimparFracionador = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefast20000.LimparFracionador = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastHeader7.LimparFracionador = ScaleUtilities.ToDigitByte(value);
            }
        }

        public bool LimparCampoExtra1
        {
            get { return limparCampoExtra1; }
            set
            {
                limparCampoExtra1 = value;
                cabecalhoRedefastFlex.LimparCampoExtra1 = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefast20000.LimparCampoExtra1 = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastHeader7.LimparCampoExtra1 = ScaleUtilities.ToDigitByte(value);
            }
        }

        public bool LimparCampoExtra2
        {
            get { return limparCampoExtra2; }
            set
            {
                limparCampoExtra2 = value;
                cabecalhoRedefastFlex.LimparCampoExtra2 = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefast20000.LimparCampoExtra2 = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastHeader7.LimparCampoExtra2 = ScaleUtilities.ToDigitByte(value);
            }
        }

        /// <summary>
        /// Flex has no LimparCampoExtra3 or LimparCampoExtra4, so only the 20000 and Header 7
        /// layouts receive them.
        /// </summary>
        public bool LimparCampoExtra3
        {
            get { return limparCampoExtra3; }
            set
            {
                limparCampoExtra3 = value;
                cabecalhoRedefast20000.LimparCampoExtra3 = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastHeader7.LimparCampoExtra3 = ScaleUtilities.ToDigitByte(value);
            }
        }

        public bool LimparCampoExtra4
        {
            get { return limparCampoExtra4; }
            set
            {
                limparCampoExtra4 = value;
                cabecalhoRedefast20000.LimparCampoExtra4 = ScaleUtilities.ToDigitByte(value);
                cabecalhoRedefastHeader7.LimparCampoExtra4 = ScaleUtilities.ToDigitByte(value);
            }
        }

        /// <summary>
        /// LimparMidia exists only in CabecalhoFastHeader7, so one write is enough.
        /// </summary>
        public bool LimparMidia
        {
            get { return limparMidia; }
            set
            {
                limparMidia = value;
                cabecalhoRedefastHeader7.LimparMidia = ScaleUtilities.ToDigitByte(value);
            }
        }

        /// <summary>
        /// Stored as raw bytes, not digits. BitConverter.GetBytes(ushort) returns two bytes in the
        /// machine's byte order, so on a little-endian machine 258 is written as 0x02 0x01. The two
        /// bytes fill the two-byte field exactly.
        /// </summary>
        public ushort NumeroPacote
        {
            get { return numeroPacote; }
            set
            {
                numeroPacote = value;

                unsafe
                {
                    // fixed pins this object while pointers into its struct fields are in use, so
                    // the runtime cannot move it during the copy.
                    fixed (byte* destino20000 = cabecalhoRedefast20000.NumeroPacote,
                        destinoHeader7 = cabecalhoRedefastHeader7.NumeroPacote)
                    {

                        // Null in the first two slots because the firmware layouts have no
                        // NumeroPacote.
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7,
                            BitConverter.GetBytes(value));

                    }
                }
            }
        }

        /// <summary>
        /// Writes NCarga as four or more ASCII digits into the 20000 and Header 7 layouts. NCarga =
        /// 7 stores 0007 in the first four bytes and leaves the fifth as it was.
        /// </summary>
        public int NCarga
        {
            get { return nCarga; }
            set
            {
                nCarga = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.NCarga, destinoHeader7 = cabecalhoRedefastHeader7.NCarga)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        /// <summary>
        /// Same encoding into the same two layouts. InicializaValoresDefaultFlags does not list it,
        /// so the getter keeps its value across a rebuild while the header bytes return to the
        /// fill.
        /// </summary>
        public int QtdCharDescritivo
        {
            get { return qtdCharDescritivo; }
            set
            {
                qtdCharDescritivo = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharDescritivo, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharDescritivo)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        #region Header 20000
        /// <summary>
        /// Sits in the Header 20000 region but, like its neighbours, also writes the Header 7
        /// layout.
        /// </summary>
        public int QtdCharNovoDescritivo
        {
            get { return qtdCharNovoDescritivo; }
            set
            {
                qtdCharNovoDescritivo = value;

                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharNovoDescritivo,
                        destinoHeader7 = cabecalhoRedefastHeader7.QtdCharNovoDescritivo)
                    {

                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));

                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// A value from 10000 to 99999 yields five digits and fills the whole five-byte field;
        /// smaller values fill four bytes.
        /// </summary>
        public int QtdCharFrameItens
        {
            get { return qtdCharFrameItens; }
            set
            {
                qtdCharFrameItens = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameItens, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameItens)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int QtdCharFramePrecosAlterados
        {
            get { return qtdCharFramePrecosAlterados; }
            set
            {
                qtdCharFramePrecosAlterados = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFramePrecosAlterados, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFramePrecosAlterados)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int QtdCharFrameSlotsImagem
        {
            get { return qtdCharFrameSlotsImagem; }
            set
            {
                qtdCharFrameSlotsImagem = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameSlotsImagem, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameSlotsImagem)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int QtdCharFrameInforExtra
        {
            get { return qtdCharFrameInforExtra; }
            set
            {
                qtdCharFrameInforExtra = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameInforExtra, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameInforExtra)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        /// <summary>
        /// After every rebuild this holds the marshaled size of ac.bc rather than 0, because
        /// InicializaValoresDefaultFlags assigns it through this setter.
        /// </summary>
        public int QtdCharFrameInforNutricional
        {
            get { return qtdCharFrameInforNutricional; }
            set
            {
                qtdCharFrameInforNutricional = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameInforNutricional, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameInforNutricional)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int QtdCharFrameFornecedores
        {
            get { return qtdCharFrameFornecedores; }
            set
            {
                qtdCharFrameFornecedores = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameFornecedores, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameFornecedores)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int QtdCharFrameExclusaoItem
        {
            get { return qtdCharFrameExclusaoItem; }
            set
            {
                qtdCharFrameExclusaoItem = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameExclusaoItem, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameExclusaoItem)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int QtdCharFrameExclusaoInforExtra
        {
            get { return qtdCharFrameExclusaoInforExtra; }
            set
            {
                qtdCharFrameExclusaoInforExtra = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameExclusaoInforExtra, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameExclusaoInforExtra)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int QtdCharFrameExclusaoInforNutricional
        {
            get { return qtdCharFrameExclusaoInforNutricional; }
            set
            {
                qtdCharFrameExclusaoInforNutricional = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameExclusaoInforNutricional, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameExclusaoInforNutricional)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int QtdCharFrameExclusaoFornecedor
        {
            get { return qtdCharFrameExclusaoFornecedor; }
            set
            {
                qtdCharFrameExclusaoFornecedor = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameExclusaoFornecedor, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameExclusaoFornecedor)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        /// <summary>
        /// Getter only, so this property cannot change the QtdCharFrameTara bytes of the 20000 and
        /// Header 7 layouts.
        /// </summary>
        public int QtdCharFrameTara
        {
            get { return qtdCharFrameTara; }
        }

        /// <summary>
        /// Read-only like QtdCharFrameTara; this property has no way to write the
        /// QtdCharFrameEtiquetas bytes.
        /// </summary>
        public int QtdCharFrameEtiquetas
        {
            get { return qtdCharFrameEtiquetas; }
        }

        /// <summary>
        /// The Excluir and Transmitir counts use the four-digit encoding, and
        /// InicializaValoresDefaultFlags resets every one of them to 0. After a rebuild the getter
        /// reads 0 and the header field starts with 0000.
        /// </summary>
        public int ItensExcluir
        {
            get { return itensExcluir; }
            set
            {
                itensExcluir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.ItensExcluir, destinoHeader7 = cabecalhoRedefastHeader7.ItensExcluir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int InforExtrasExcluir
        {
            get { return inforExtrasExcluir; }
            set
            {
                inforExtrasExcluir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.InforExtrasExcluir, destinoHeader7 = cabecalhoRedefastHeader7.InforExtrasExcluir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int InforNutricionaisExcluir
        {
            get { return inforNutricionaisExcluir; }
            set
            {
                inforNutricionaisExcluir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.InforNutricionaisExcluir, destinoHeader7 = cabecalhoRedefastHeader7.InforNutricionaisExcluir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int FornecedoresExcluir
        {
            get { return fornecedoresExcluir; }
            set
            {
                fornecedoresExcluir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.FornecedoresExcluir, destinoHeader7 = cabecalhoRedefastHeader7.FornecedoresExcluir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        /// <summary>
        /// EtiquetasTransmitir has its own count field, separate from the read-only
        /// QtdCharFrameEtiquetas above.
        /// </summary>
        public int EtiquetasTransmitir
        {
            get { return etiquetasTransmitir; }
            set
            {
                etiquetasTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.EtiquetasTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.EtiquetasTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int ConfiguracaoTransmitir
        {
            get { return configuracaoTransmitir; }
            set
            {
                configuracaoTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.ConfiguracaoTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.ConfiguracaoTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int ItensTransmitir
        {
            get { return itensTransmitir; }
            set
            {
                itensTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.ItensTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.ItensTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int ItensAlteradosTransmitir
        {
            get { return itensAlteradosTransmitir; }
            set
            {
                itensAlteradosTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.ItensAlteradosTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.ItensAlteradosTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int PrecosAlteradosTransmitir
        {
            get { return precosAlteradosTransmitir; }
            set
            {
                precosAlteradosTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.PrecosAlteradosTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.PrecosAlteradosTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int Teclado1Transmitir
        {
            get { return teclado1Transmitir; }
            set
            {
                teclado1Transmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.Teclado1Transmitir, destinoHeader7 = cabecalhoRedefastHeader7.Teclado1Transmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int Teclado2Transmitir
        {
            get { return teclado2Transmitir; }
            set
            {
                teclado2Transmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.Teclado2Transmitir, destinoHeader7 = cabecalhoRedefastHeader7.Teclado2Transmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int Teclado3Transmitir
        {
            get { return teclado3Transmitir; }
            set
            {
                teclado3Transmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.Teclado3Transmitir, destinoHeader7 = cabecalhoRedefastHeader7.Teclado3Transmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int MensagemTransmitir
        {
            get { return mensagemTransmitir; }
            set
            {
                mensagemTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.MensagemTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.MensagemTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int TextoGenericoTransmitir
        {
            get { return textoGenericoTransmitir; }
            set
            {
                textoGenericoTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.TextoGenericoTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.TextoGenericoTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        /// <summary>
        /// Goes only to the two firmware layouts, in the first two slots. The ten-digit format
        /// matches the ten-byte field, so 1234 becomes 0000001234 and any non-negative int fills
        /// the field completely.
        /// </summary>
        public int QtdBytesArquivo
        {
            get { return qtdBytesArquivo; }
            set
            {
                qtdBytesArquivo = value;
                unsafe
                {
                    fixed (byte* destinoBalanca = cabecalhoFirmwareBalanca.QtdBytesArquivo,
                        destinoDisplay = cabecalhoFirmwareDisplay.QtdBytesArquivo)
                    {

                        AtribuicaoDadoQuatroBytes(destinoBalanca, destinoDisplay, null, null, CarregaDadoQualquerFormatado(value, "{0:0000000000}"));

                    }
                }
            }
        }

        /// <summary>
        /// Copies whatever bytes Metodos.ConvertStringToByteList returns into the fifteen-byte
        /// IdentificacaoHK field of both firmware layouts. The copy length is that array's length,
        /// and an empty result makes the pin in AtribuicaoDadoDozeBytes throw.
        /// InicializaValoresDefaultFlags does not reset it, so after a mode change the getter keeps
        /// the string while the bytes return to the fill.
        /// </summary>
        public string IdentificacaoHK
        {
            get { return identificacaoHK; }
            set
            {
                identificacaoHK = value;
                unsafe
                {
                    fixed (byte* destinoBalanca = cabecalhoFirmwareBalanca.IdentificacaoHK,
                        destinoDisplay = cabecalhoFirmwareDisplay.IdentificacaoHK)
                    {

                        AtribuicaoDadoDozeBytes(destinoBalanca, destinoDisplay, null, null, Metodos.ConvertStringToByteList(value));

                    }
                }
            }
        }

        /// <summary>
        /// Uses {0:0000}, which produces the same bytes as CarregaDadoComTamanhoDoCampoFormatado,
        /// into the five-byte field of both firmware layouts. Frame 3 is written as 0003, and the
        /// fifth byte keeps its fill.
        /// </summary>
        public int PosicaoFrameBinario
        {
            get { return posicaoFrameBinario; }
            set
            {
                posicaoFrameBinario = value;
                unsafe
                {
                    fixed (byte* destinoBalanca = cabecalhoFirmwareBalanca.PosicaoFrameBinario,
                        destinoDisplay = cabecalhoFirmwareDisplay.PosicaoFrameBinario)
                    {

                        AtribuicaoDadoQuatroBytes(destinoBalanca, destinoDisplay, null, null, CarregaDadoQualquerFormatado(value, "{0:0000}"));

                    }
                }
            }
        }

        /// <summary>
        /// Writes the image slot count into the 20000 and Header 7 layouts. The Flex and basic
        /// layouts have no named field for it.
        /// </summary>
        public int SlotsImagemTransmitir
        {
            get { return slotsImagemTransmitir; }
            set
            {
                slotsImagemTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.SlotsImagemTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.SlotsImagemTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int InforExtrasTransmitir
        {
            get { return inforExtrasTransmitir; }
            set
            {
                inforExtrasTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.InforExtrasTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.InforExtrasTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int InforExtrasAlteradasTransmitir
        {
            get { return inforExtrasAlteradasTransmitir; }
            set
            {
                inforExtrasAlteradasTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.InforExtrasAlteradasTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.InforExtrasAlteradasTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int InforNutricionaisTransmitir
        {
            get { return inforNutricionaisTransmitir; }
            set
            {
                inforNutricionaisTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.InforNutricionaisTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.InforNutricionaisTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int InforNutricionaisAlteradasTransmitir
        {
            get { return inforNutricionaisAlteradasTransmitir; }
            set
            {
                inforNutricionaisAlteradasTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.InforNutricionaisAlteradasTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.InforNutricionaisAlteradasTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int FornecedoresTransmitir
        {
            get { return fornecedoresTransmitir; }
            set
            {
                fornecedoresTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.FornecedoresTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.FornecedoresTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int FornecedoresAlteradosTransmitir
        {
            get { return fornecedoresAlteradosTransmitir; }
            set
            {
                fornecedoresAlteradosTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.FornecedoresAlteradosTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.FornecedoresAlteradosTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int TarasTransmitir
        {
            get { return tarasTransmitir; }
            set
            {
                tarasTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.TarasTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.TarasTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        /// <summary>
        /// The property name drops an r, but the setter writes the QtdCharFrameConservacao field of
        /// both large layouts.
        /// </summary>
        public int QtdCharFrameConsevacao
        {
            get { return qtdCharFrameConsevacao; }
            set
            {
                qtdCharFrameConsevacao = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameConservacao, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameConservacao)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int ConservacoesTransmitir
        {
            get { return conservacoesTransmitir; }
            set
            {
                conservacoesTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.ConservacoesTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.ConservacoesTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int ConservacoesAlteradasTransmitir
        {
            get { return conservacoesAlteradasTransmitir; }
            set
            {
                conservacoesAlteradasTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.ConservacoesAlteradasTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.ConservacoesAlteradasTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int ConservacoesExcluir
        {
            get { return conservacoesExcluir; }
            set
            {
                conservacoesExcluir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.ConservacoesExcluir, destinoHeader7 = cabecalhoRedefastHeader7.ConservacoesExcluir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int QtdCharFrameFracionador
        {
            get { return qtdCharFrameFracionador; }
            set
            {
                qtdCharFrameFracionador = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameFracionador, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameFracionador)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int FracionadoresTransmitir
        {
            get { return fracionadoresTransmitir; }
            set
            {
                fracionadoresTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.FracionadoresTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.FracionadoresTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int FracionadoresAlteradosTransmitir
        {
            get { return fracionadoresAlteradosTransmitir; }
            set
            {
                fracionadoresAlteradosTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.FracionadoresAlteradosTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.FracionadoresAlteradosTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int FracionadoresExcluir
        {
            get { return fracionadoresExcluir; }
            set
            {
                fracionadoresExcluir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.FracionadoresExcluir, destinoHeader7 = cabecalhoRedefastHeader7.FracionadoresExcluir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        /// <summary>
        /// Each CampoExtra group writes only the 20000 and Header 7 layouts. Flex has
        /// LimparCampoExtra1 and 2 flags but no count fields for them.
        /// </summary>
        public int QtdCharFrameCampoExtra1
        {
            get { return qtdCharFrameCampoExtra1; }
            set
            {
                qtdCharFrameCampoExtra1 = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameCampoExtra1, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameCampoExtra1)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int CampoExtra1Transmitir
        {
            get { return campoExtra1Transmitir; }
            set
            {
                campoExtra1Transmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.CampoExtra1Transmitir, destinoHeader7 = cabecalhoRedefastHeader7.CampoExtra1Transmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int CamposExtras1AlteradosTransmitir
        {
            get { return camposExtras1AlteradosTransmitir; }
            set
            {
                camposExtras1AlteradosTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.CamposExtras1AlteradosTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.CamposExtras1AlteradosTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int CamposExtras1Excluir
        {
            get { return camposExtras1Excluir; }
            set
            {
                camposExtras1Excluir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.CamposExtras1Excluir, destinoHeader7 = cabecalhoRedefastHeader7.CamposExtras1Excluir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int QtdCharFrameCampoExtra2
        {
            get { return qtdCharFrameCampoExtra2; }
            set
            {
                qtdCharFrameCampoExtra2 = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameCampoExtra2, destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameCampoExtra2)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int CampoExtra2Transmitir
        {
            get { return campoExtra2Transmitir; }
            set
            {
                campoExtra2Transmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.CampoExtra2Transmitir, destinoHeader7 = cabecalhoRedefastHeader7.CampoExtra2Transmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int CamposExtras2AlteradosTransmitir
        {
            get { return camposExtras2AlteradosTransmitir; }
            set
            {
                camposExtras2AlteradosTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.CamposExtras2AlteradosTransmitir, destinoHeader7 = cabecalhoRedefastHeader7.CamposExtras2AlteradosTransmitir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int CamposExtras2Excluir
        {
            get { return camposExtras2Excluir; }
            set
            {
                camposExtras2Excluir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.CamposExtras2Excluir, destinoHeader7 = cabecalhoRedefastHeader7.CamposExtras2Excluir)
                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));
                }
            }
        }

        public int QtdCharFrameCampoExtra3
        {
            get { return qtdCharFrameCampoExtra3; }
            set
            {
                qtdCharFrameCampoExtra3 = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameCampoExtra3,
                        destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameCampoExtra3)
                    {

                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));

                    }
                }
            }
        }

        public int CampoExtra3Transmitir
        {
            get { return campoExtra3Transmitir; }
            set
            {
                campoExtra3Transmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.CampoExtra3Transmitir,
                        destinoHeader7 = cabecalhoRedefastHeader7.CampoExtra3Transmitir)
                    {

                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));

                    }
                }
            }
        }

        public int CamposExtras3AlteradosTransmitir
        {
            get { return camposExtras3AlteradosTransmitir; }
            set
            {
                camposExtras3AlteradosTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.CamposExtras3AlteradosTransmitir,
                        destinoHeader7 = cabecalhoRedefastHeader7.CamposExtras3AlteradosTransmitir)
                    {

                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));

                    }
                }
            }
        }

        public int CamposExtras3Excluir
        {
            get { return camposExtras3Excluir; }
            set
            {
                camposExtras3Excluir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.CamposExtras3Excluir,
                        destinoHeader7 = cabecalhoRedefastHeader7.CamposExtras3Excluir)
                    {

                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));

                    }
                }
            }
        }

        public int QtdCharFrameCampoExtra4
        {
            get { return qtdCharFrameCampoExtra4; }
            set
            {
                qtdCharFrameCampoExtra4 = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.QtdCharFrameCampoExtra4,
                        destinoHeader7 = cabecalhoRedefastHeader7.QtdCharFrameCampoExtra4)
                    {

                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));

                    }
                }
            }
        }

        public int CampoExtra4Transmitir
        {
            get { return campoExtra4Transmitir; }
            set
            {
                campoExtra4Transmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.CampoExtra4Transmitir,
                        destinoHeader7 = cabecalhoRedefastHeader7.CampoExtra4Transmitir)
                    {

                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));

                    }
                }
            }
        }

        public int CamposExtras4AlteradosTransmitir
        {
            get { return camposExtras4AlteradosTransmitir; }
            set
            {
                camposExtras4AlteradosTransmitir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.CamposExtras4AlteradosTransmitir,
                        destinoHeader7 = cabecalhoRedefastHeader7.CamposExtras4AlteradosTransmitir)
                    {

                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));

                    }
                }
            }
        }

        public int CamposExtras4Excluir
        {
            get { return camposExtras4Excluir; }
            set
            {
                camposExtras4Excluir = value;
                unsafe
                {
                    fixed (byte* destino20000 = cabecalhoRedefast20000.CamposExtras4Excluir,
                        destinoHeader7 = cabecalhoRedefastHeader7.CamposExtras4Excluir)
                    {

                        AtribuicaoDadoQuatroBytes(null, null, destino20000, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));

                    }
                }
            }
        }

        /// <summary>
        /// Header 7 only, so the other three slots are null. InicializaValoresDefaultFlags resets
        /// it to 0 on every rebuild.
        /// </summary>
        public int QtdMidiasEnviadas
        {
            get { return qtdMidiasEnviadas; }
            set
            {
                qtdMidiasEnviadas = value;
                unsafe
                {
                    fixed (byte* destinoHeader7 = cabecalhoRedefastHeader7.QtdMidiasEnviadas)
                    {

                        AtribuicaoDadoQuatroBytes(null, null, null, destinoHeader7, CarregaDadoComTamanhoDoCampoFormatado(value));

                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
