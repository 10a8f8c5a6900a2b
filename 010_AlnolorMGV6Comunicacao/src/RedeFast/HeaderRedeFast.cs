/*
 * Keeps six fixed-layout header structs side by side and turns the one picked by the mode flags
 * into a byte array. Each mode setter calls InicializaHeader, which fills every struct with ASCII
 * '0' bytes, stamps each struct's version byte and resets the counters and flags, so modes must be
 * chosen before any value is set. Flag and count setters store a backing field and write the same
 * value into every struct that has a matching field: booleans as the byte from
 * ScaleFileLoader.BoolToAsciiDigit, counts as zero-padded decimal text, and the packet number as
 * two raw bytes. QuantidadeBytesHeader and BytesHeader then pick one struct in a fixed priority
 * order: AtualizaFirmwareBalanca, AtualizaFirmwareDisplay, PossuiHeader7, PossuiDados20000,
 * PossuiDadosFlex, and finally the base layout.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Alnolor.Componentes;

namespace Alnolor.MGV6.Comunicacao.RedeFast
{
    /// <summary>
    /// Every mode switch re-runs InicializaHeader, so values written before a switch are lost. The
    /// six structs stay in step only for writes made after the last switch, and a caller that
    /// builds a header must set the mode properties first and the flags and counts afterwards.
    /// </summary>
    public class HeaderRedeFast
    {
        /// <summary>
        /// The three layout flags do not exclude one another. When several are true, the priority
        /// order in QuantidadeBytesHeader and BytesHeader decides which struct is emitted; for
        /// example, PossuiHeader7 wins over PossuiDados20000 and PossuiDadosFlex.
        /// </summary>
        private bool possuiDadosFlex;
        private bool possuiDados20000;
        private bool possuiHeader7;

        #region struture

        /// <summary>
        /// The header structs are value-type fields stored inside this object. The unsafe setters
        /// pin this object with fixed and write through pointers straight into these fields. The
        /// field initializers leave every byte at 0x00, and only InicializaHeader writes the ASCII
        /// '0' fill and the version bytes, so BytesHeader returns all-zero bytes if no
        /// InicializaHeader call has run yet.
        /// </summary>
        BaseHeader cabecalho = new BaseHeader();
        /// <summary>
        /// Emitted when PossuiDadosFlex is the highest-ranked flag set. UtilizaHeader8 changes only
        /// its first byte.
        /// </summary>
        FlexHeader cabecalhoFlex = new FlexHeader();
        /// <summary>
        /// Written only by QtdBytesArquivo, IdentificacaoHK and PosicaoFrameBinario, which write
        /// the same bytes into cabecalhoFirmwareDisplay as well.
        /// </summary>
        FirmwareBalancaHeader cabecalhoFirmwareBalanca = new FirmwareBalancaHeader();
        FirmwareDisplayHeader cabecalhoFirmwareDisplay = new FirmwareDisplayHeader();
        /// <summary>
        /// Shares most counts with cabecalhoExportacao: every extra-field count setter writes both
        /// structs in one call.
        /// </summary>
        Data20000Header cabecalho20000 = new Data20000Header();
        /// <summary>
        /// InicializaHeader stamps it with VERSAO_HEADER_FAST_PRIX6 ('7'). It is the only struct
        /// that has limparMidia and qtdMidiasEnviadas.
        /// </summary>
        Header7 cabecalhoExportacao = new Header7();

        /// <summary>
        /// Backing fields for the public properties. When a setter also writes into the structs,
        /// the field holds the last value assigned and the struct holds its encoded form. The
        /// getters read only the field, never the struct bytes.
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
        /// A ushort to match the two-byte numeroPacote arrays. Those arrays receive the raw
        /// BitConverter bytes rather than decimal text.
        /// </summary>
        private ushort numeroPacote;
        private int nCarga;
        private int qtdCharDescritivo;
        private int qtdCharNovoDescritivo;
        private int qtdCharFrameItens;
        private int qtdCharFramePrecosAlterados;
        private int qtdCharFrameSlotsImagem;
        /// <summary>
        /// The one count that is derived rather than assigned: InicializaHeaderParaExportacao sets
        /// it to the marshaled size of BalancaStructs.NutricionalRecord.
        /// </summary>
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
        /// Encoded as ten zero-padded decimal digits in both firmware structs.
        /// </summary>
        private int qtdBytesArquivo;
        /// <summary>
        /// Text value. Its converted bytes go into the 15-byte identificacaoHK arrays of both
        /// firmware structs.
        /// </summary>
        private string identificacaoHK;
        /// <summary>
        /// Encoded as five zero-padded decimal digits at offset 1 of both firmware structs.
        /// </summary>
        private int posicaoFrameBinario;
        private int slotsImagemTransmitir;
        private int inforExtrasTransmitir;
        private int inforExtrasAlteradasTransmitir;
        private int inforNutricionaisTransmitir;
        private int inforNutricionaisAlteradasTransmitir;
        private int fornecedoresTransmitir;
        private int fornecedoresAlteradosTransmitir;
        private int tarasTransmitir;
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
        /// Written only into Header7, the last block of that layout.
        /// </summary>
        private int qtdMidiasEnviadas;

        /// <summary>
        /// Any assignment, even of the current value, re-runs InicializaHeader and wipes every flag
        /// and count written into the structs so far.
        /// </summary>
        public bool PossuiDadosFlex
        {
            get { return (possuiDadosFlex); }
            set
            {
                possuiDadosFlex = value;
                InicializaHeader();
            }
        }

        /// <summary>
        /// Any assignment resets the structs as well. When this is the highest-ranked flag set, the
        /// 321-byte Data20000Header is emitted.
        /// </summary>
        public bool PossuiDados20000
        {
            get { return (possuiDados20000); }
            set
            {
                possuiDados20000 = value;
                InicializaHeader();
            }
        }

        /// <summary>
        /// Ranked above PossuiDados20000 and PossuiDadosFlex, so while it is true the 327-byte
        /// Header7 is emitted whatever those two hold. Only the firmware flags outrank it.
        /// </summary>
        public bool PossuiHeader7
        {
            get { return (possuiHeader7); }
            set
            {
                possuiHeader7 = value;
                InicializaHeader();
            }
        }
        /// <summary>
        /// Read by InicializaHeader through its property to choose CorrecaoBytesPalavraConhecida,
        /// and by both selection chains, where it is checked first.
        /// </summary>
        private bool atualizaFirmwareBalanca = false;

        /// <summary>
        /// Turning this on clears the display flag through its field, not its property, so only one
        /// InicializaHeader runs. Turning it off leaves the display flag as it was. Together with
        /// the matching display setter, this keeps the two firmware flags from being true at the
        /// same time.
        /// </summary>
        public bool AtualizaFirmwareBalanca
        {
            get { return atualizaFirmwareBalanca; }
            set { atualizaFirmwareBalanca = value;
            if (atualizaFirmwareBalanca)
                atualizaFirmwareDisplay = false;
            // Runs after the exclusivity step because InicializaHeader reads both firmware flags.
            // With either flag true, CorrecaoBytesPalavraConhecida ends at 100.
            InicializaHeader();
            }
        }
        /// <summary>
        /// Recomputed on every InicializaHeader call: 0 normally, 100 while a firmware flag is set.
        /// A value assigned through the setter lasts only until the next mode change.
        /// </summary>
        private int correcaoBytesPalavraConhecida = 0;

        public int CorrecaoBytesPalavraConhecida
        {
            get { return correcaoBytesPalavraConhecida; }
            set { correcaoBytesPalavraConhecida = value; }
        }

        private bool atualizaFirmwareDisplay = false;

        /// <summary>
        /// Mirror of AtualizaFirmwareBalanca. Turning this on clears the scale-firmware field
        /// directly, then reinitializes. Because it ranks second, it only takes effect because that
        /// flag is cleared.
        /// </summary>
        public bool AtualizaFirmwareDisplay
        {
            get { return atualizaFirmwareDisplay; }
            set { atualizaFirmwareDisplay = value;
            if (atualizaFirmwareDisplay)
                atualizaFirmwareBalanca = false;
            InicializaHeader();
            }
        }

        /// <summary>
        /// Read only inside InicializaHeader, when FlexHeader's version byte is stamped.
        /// </summary>
        private bool utilizaHeader8 = false;

        /// <summary>
        /// Changes only FlexHeader's first byte. InicializaHeader writes 0x38, the ASCII code of
        /// '8' and the same byte as VERSAO_HEADER_FAST_EXPORTACAO, instead of '2'. The emitted
        /// struct is still FlexHeader, chosen through PossuiDadosFlex.
        /// </summary>
        public bool UtilizaHeader8
        {
            get { return utilizaHeader8; }
            set { utilizaHeader8 = value; InicializaHeader(); }
        }

        /// <summary>
        /// Returns the marshaled size of the struct that BytesHeader would serialize, using the
        /// same priority order. The structs hold only bytes, so there is no padding: 31 for either
        /// firmware layout, 327 for Header7, 321 for Data20000Header, 275 for FlexHeader and 188
        /// for BaseHeader. Both chains must be changed together, or the reported length and the
        /// emitted bytes will differ.
        /// </summary>
        public int QuantidadeBytesHeader()
        {
            int res = 0;

            // Example: with PossuiDadosFlex and PossuiHeader7 both true and no firmware flag set,
            // the first two tests fail, the third succeeds and 327 is returned.
            if (this.AtualizaFirmwareBalanca == true)
            {
                res = Marshal.SizeOf(cabecalhoFirmwareBalanca);
            }
            else if (this.AtualizaFirmwareDisplay == true)
            {
                res = Marshal.SizeOf(cabecalhoFirmwareDisplay);
            }
            else if (this.PossuiHeader7)
            {
                res = Marshal.SizeOf(cabecalhoExportacao);
            }
            else if (this.PossuiDados20000)
            {
                res = Marshal.SizeOf(cabecalho20000);
            }
            else if (this.PossuiDadosFlex)
            {
                res = Marshal.SizeOf(cabecalhoFlex);
            }
            else
            {
                res = Marshal.SizeOf(cabecalho);
            }

            return (res);
        }

        /// <summary>
        /// Serializes the selected struct through Metodos.StructureToByteArray. The empty array
        /// assigned first is replaced on every path, because the final else covers the case where
        /// no flag is set.
        /// </summary>
        public byte[] BytesHeader()
        {

            // Placeholder only. Each branch below overwrites it.
            byte[] res = new byte[] { };

            // Same order as QuantidadeBytesHeader. The firmware flags are checked before the
            // layout flags, so a firmware transfer ignores PossuiHeader7, PossuiDados20000 and
            // PossuiDadosFlex.
            if (this.AtualizaFirmwareBalanca == true)
            {
                res = Metodos.StructureToByteArray(cabecalhoFirmwareBalanca);
            }
            else if (this.AtualizaFirmwareDisplay == true)
            {
                res = Metodos.StructureToByteArray(cabecalhoFirmwareDisplay);
            }
            else if (this.PossuiHeader7)
            {
                res = Metodos.StructureToByteArray(this.cabecalhoExportacao);
            }
            else if (this.PossuiDados20000)
            {
                res = Metodos.StructureToByteArray(cabecalho20000);
            }
            else if (this.PossuiDadosFlex)
            {
                res = Metodos.StructureToByteArray(cabecalhoFlex);
            }
            else
            {
                res = Metodos.StructureToByteArray(cabecalho);
            }

            return (res);
        }

        #endregion

        #region Constantes

        /// <summary>
        /// Version markers are chars that are cast to byte when stored, so each struct's first byte
        /// holds the ASCII digit; for example, '1' is stored as 0x31. VALOR_DEFAULT_HEADER is the
        /// same character that InicializaHeader writes as a literal for the fill.
        /// </summary>
        public struct CONSTANTES
        {
            /// <summary>
            /// Representa o valor '0'.
            /// </summary>
            public const char VALOR_DEFAULT_HEADER = '0';

            /// <summary>
            /// Representa o valor '1'.
            /// </summary>
            public const char VERSAO_HEADER_FAST = '1';
            /// <summary>
            /// Representa o valor '2'.
            /// </summary>
            public const char VERSAO_HEADER_FAST_FLEX = '2';
            /// <summary>
            /// Representa o valor '3'.
            /// </summary>
            public const char VERSAO_HEADER_FAST_FIRMWARE_BALANCA = '3';
            /// <summary>
            /// Representa o valor '4'.
            /// </summary>
            public const char VERSAO_HEADER_FAST_FIRMWARE_DISPLAY = '4';
            /// <summary>
            /// Representa o valor '6'.
            /// </summary>
            public const char VERSAO_HEADER_FAST_20000 = '6';
            /// <summary>
            /// Representa o valor '7'.
            /// </summary>
            public const char VERSAO_HEADER_FAST_PRIX6 = '7';
            /// <summary>
            /// Representa o valor '8'.
            /// </summary>
            public const char VERSAO_HEADER_FAST_EXPORTACAO = '8';
        }

        #endregion

        #region Header

        /// <summary>
        /// Rebuilds all six structs from scratch, each in the same four steps: size it with
        /// Marshal.SizeOf, fill a byte array of that size with ASCII '0', load the array into the
        /// struct through Metodos.ByteArrayToStructure, and stamp the version byte. It then resets
        /// the counters and flags and sets CorrecaoBytesPalavraConhecida. Every mode-flag
        /// assignment runs it, which makes it the point where all earlier header content is
        /// discarded.
        /// </summary>
        public void InicializaHeader()
        {
            // Scratch variables are reused for each struct in turn. vetor is reallocated at each
            // struct's own size before it is filled.
            int lenght; byte[] vetor = new byte[] { }; object objHeader = new object();

            #region INICIALIZA COMO FAST

            // The struct is boxed into objHeader so the helper can replace it by reference. The
            // unboxing cast then writes the result back into the field; because structs are copied
            // by value, skipping that assignment would leave the field's old bytes in place.
            lenght = Marshal.SizeOf(cabecalho); vetor = new byte[lenght]; Metodos.MemSet(vetor, (byte)'0');
            objHeader = cabecalho; Metodos.ByteArrayToStructure(vetor, ref objHeader); cabecalho = (BaseHeader)objHeader;
            // Only BaseHeader names its version byte frameStart. It receives '1' (0x31).
            cabecalho.frameStart = (byte)CONSTANTES.VERSAO_HEADER_FAST;

            lenght = Marshal.SizeOf(cabecalhoFlex); vetor = new byte[lenght]; Metodos.MemSet(vetor, (byte)'0');
            objHeader = cabecalhoFlex; Metodos.ByteArrayToStructure(vetor, ref objHeader); cabecalhoFlex = (FlexHeader)objHeader;
            // UtilizaHeader8 must hold its final value when this runs. Assigning it later simply
            // re-runs this method.
            if (this.UtilizaHeader8 == true)
                cabecalhoFlex.headerVersion = 0x38;
            else
                cabecalhoFlex.headerVersion = (byte)CONSTANTES.VERSAO_HEADER_FAST_FLEX;

            // The firmware structs get only their version byte ('3' here, '4' for display). Their
            // number and text fields stay at '0' until the firmware properties are set.
            lenght = Marshal.SizeOf(cabecalhoFirmwareBalanca); vetor = new byte[lenght]; Metodos.MemSet(vetor, (byte)'0');
            objHeader = cabecalhoFirmwareBalanca; Metodos.ByteArrayToStructure(vetor, ref objHeader); cabecalhoFirmwareBalanca = (FirmwareBalancaHeader)objHeader;
            cabecalhoFirmwareBalanca.firmwareVersion = (byte)CONSTANTES.VERSAO_HEADER_FAST_FIRMWARE_BALANCA;

            lenght = Marshal.SizeOf(cabecalhoFirmwareDisplay); vetor = new byte[lenght]; Metodos.MemSet(vetor, (byte)'0');
            objHeader = cabecalhoFirmwareDisplay; Metodos.ByteArrayToStructure(vetor, ref objHeader); cabecalhoFirmwareDisplay = (FirmwareDisplayHeader)objHeader;
            cabecalhoFirmwareDisplay.displayVersion = (byte)CONSTANTES.VERSAO_HEADER_FAST_FIRMWARE_DISPLAY;

            lenght = Marshal.SizeOf(cabecalho20000); vetor = new byte[lenght]; Metodos.MemSet(vetor, (byte)'0');
            objHeader = cabecalho20000; Metodos.ByteArrayToStructure(vetor, ref objHeader); cabecalho20000 = (Data20000Header)objHeader;
            // Data20000Header gets '6'.
            cabecalho20000.data20000Version = (byte)CONSTANTES.VERSAO_HEADER_FAST_20000;

            lenght = Marshal.SizeOf(cabecalhoExportacao); vetor = new byte[lenght]; Metodos.MemSet(vetor, (byte)'0');
            objHeader = cabecalhoExportacao; Metodos.ByteArrayToStructure(vetor, ref objHeader); cabecalhoExportacao = (Header7)objHeader;
            // Header7 gets VERSAO_HEADER_FAST_PRIX6, '7'.
            cabecalhoExportacao.header7Version = (byte)CONSTANTES.VERSAO_HEADER_FAST_PRIX6;

            // Runs after every struct has been filled, because its property setters write flag and
            // count bytes into the structs; bytes written before the fill would be overwritten by
            // '0'. Its NumeroPacote = 0 step leaves the two numeroPacote bytes at 0x00, not at the
            // '0' fill.
            this.InicializaHeaderParaExportacao();

            // Decided after the flags are known. For example, when AtualizaFirmwareDisplay = true
            // triggers this call, the value ends at 100; with neither firmware flag set, it stays
            // 0.
            CorrecaoBytesPalavraConhecida = 0;
            if(this.AtualizaFirmwareBalanca || this.AtualizaFirmwareDisplay)
            {
                CorrecaoBytesPalavraConhecida = 100;
            }
           

            #endregion
        }

        /// <summary>
        /// Returns the per-transfer state to its starting point. Plain fields are zeroed directly,
        /// since the structs already hold the '0' fill. Members whose setters write into the
        /// structs are reset through the property, so their bytes are rewritten as well.
        /// </summary>
        private void InicializaHeaderParaExportacao()
        {
            // The marshaled size of BalancaStructs.NutricionalRecord, recomputed on each reset.
            this.qtdCharFrameInforNutricional = Marshal.SizeOf(default(BalancaStructs.NutricionalRecord));
            // Writes the false byte into BaseHeader's loadFlag and into the atualizarNumeroCarga
            // byte of the other three flag-bearing structs.
            this.AtualizarNumeroDeCarga = false;
            this.campoExtra1Transmitir = 0;
            this.campoExtra2Transmitir = 0;
            this.configuracaoTransmitir = 0;
            this.conservacoesAlteradasTransmitir = 0;
            this.conservacoesExcluir = 0;
            this.conservacoesTransmitir = 0;
            this.etiquetasTransmitir = 0;
            this.fornecedoresAlteradosTransmitir = 0;
            this.fornecedoresExcluir = 0;
            this.fornecedoresTransmitir = 0;
            this.fracionadoresAlteradosTransmitir = 0;
            this.fracionadoresExcluir = 0;
            this.fracionadoresTransmitir = 0;
            this.inforExtrasAlteradasTransmitir = 0;
            this.inforExtrasExcluir = 0;
            this.inforExtrasTransmitir = 0;
            this.inforNutricionaisAlteradasTransmitir = 0;
            this.inforNutricionaisExcluir = 0;
            this.inforNutricionaisTransmitir = 0;
            this.itensAlteradosTransmitir = 0;
            this.itensExcluir = 0;
            this.itensTransmitir = 0;
            // Each Limpar property writes its false byte into every struct that has the field.
            // That replaces the '0' fill with whatever ScaleFileLoader.BoolToAsciiDigit returns
            // for false.
            this.LimparCampoExtra1 = false;
            this.LimparCampoExtra2 = false;
            this.LimparConservacao = false;
            this.LimparFornecedor = false;
            this.LimparFracionador = false;
            this.LimparImagens = false;
            this.LimparInformacaoExtra = false;
            this.LimparInformacaoNutricional = false;
            this.LimparItens = false;
            this.mensagemTransmitir = 0;
            this.precosAlteradosTransmitir = 0;
            this.slotsImagemTransmitir = 0;
            this.tarasTransmitir = 0;
            this.teclado1Transmitir = 0;
            this.teclado2Transmitir = 0;
            this.teclado3Transmitir = 0;
            this.textoGenericoTransmitir = 0;
            // Writes ten '0' characters into qtdBytesArquivo of both firmware structs.
            this.QtdBytesArquivo = 0;
            // Writes the false byte into ultimoPacote of the four non-firmware structs.
            this.UltimoFrame = false;
            // Each count reset through a property rewrites five '0' characters ("00000") into
            // Data20000Header and Header7.
            this.CampoExtra3Transmitir = 0;
            this.LimparCampoExtra3 = false;
            this.CampoExtra4Transmitir = 0;
            this.LimparCampoExtra4 = false;
            this.LimparMidia = false;
            // BitConverter.GetBytes of a zero ushort yields two 0x00 bytes, which differ from the
            // '0' (0x30) fill elsewhere.
            this.NumeroPacote = 0;
            // Properties missing from this list keep their backing fields. These include
            // IdentificacaoHK, PosicaoFrameBinario, QtdCharNovoDescritivo, QtdCharFrameCampoExtra3
            // and 4, and the CamposExtras3 and 4 Alterados and Excluir counts. After a reset,
            // their getters can therefore return earlier values while the struct bytes hold the
            // '0' fill.
            this.QtdMidiasEnviadas = 0;
        }

        /// <summary>
        /// Renders the value as decimal text padded with leading zeros to five digits and returns
        /// its ASCII bytes; for example, 42 gives "00042", which is 0x30 0x30 0x30 0x34 0x32. The
        /// result has exactly five bytes only for 0 through 99999. Larger values, and negative
        /// values, which gain a sign, produce more bytes, and the callers copy every returned byte
        /// into five-byte arrays, so they depend on that range.
        /// </summary>
        private byte[] ConverteIntParaArrayBytes(int valor)
        {
            return Encoding.ASCII.GetBytes(String.Format("{0:00000}", valor));
        }

        /// <summary>
        /// Same encoding with a pattern chosen by the caller. "{0:0000000000}" pads to ten digits
        /// for qtdBytesArquivo (123456 gives "0000123456"), and "{0:00000}" pads to five for
        /// posicaoFrameBinario.
        /// </summary>
        private byte[] ConverteIntParaArrayBytesComFormatoPersonalizado(int valor, string formatoPersonalizado)
        {
            return Encoding.ASCII.GetBytes(String.Format(formatoPersonalizado, valor));
        }

        /// <summary>
        /// Copies valor into each destination that is not null, so one call updates the same field
        /// in up to four structs. All four pointer parameters are handled alike. NumeroPacote
        /// passes its Data20000Header pointer in the third slot, and QtdBytesArquivo passes its two
        /// firmware pointers in the first two, so the slot a pointer occupies has no effect. Each
        /// destination must be a pinned buffer at least valor.Length bytes long.
        /// </summary>
        private unsafe void EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(byte* enderecoFast, byte* enderecoFastComStatus, byte* endereco20000, byte* enderecoExportacao, byte[] valor)
        {
            // Pins valor so its address stays put during the copies. Taking &valor[0] needs at
            // least one element, which BitConverter and the formatting helpers always supply.
            fixed (byte* ponteiroFinal = &valor[0])
            {
                // A null slot is skipped. This is how a setter limits its write to the structs
                // that actually have the field.
                if ((void*)enderecoFast != null)
                    ScaleFileLoader.CopyMemory(enderecoFast, ponteiroFinal, valor.Length);

                if ((void*)enderecoFastComStatus != null)
                    ScaleFileLoader.CopyMemory(enderecoFastComStatus, ponteiroFinal, valor.Length);

                if ((void*)endereco20000 != null)
                    ScaleFileLoader.CopyMemory(endereco20000, ponteiroFinal, valor.Length);

                if ((void*)enderecoExportacao != null)
                    ScaleFileLoader.CopyMemory(enderecoExportacao, ponteiroFinal, valor.Length);
            }
        }

        /// <summary>
        /// String variant. It converts through Metodos.ConvertStringToByteList and returns early if
        /// the result is empty, leaving the destination bytes as they were. Otherwise it copies the
        /// converted bytes with no padding or truncation. A value shorter than the 15-byte
        /// identificacaoHK arrays overwrites only their leading bytes, and the rest keep their
        /// earlier content, normally the '0' fill.
        /// </summary>
        private unsafe void EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(byte* enderecoFast, byte* enderecoFastComStatus, byte* endereco20000, byte* enderecoExportacao, string valorString)
        {
            var valor = Metodos.ConvertStringToByteList(valorString);
            // Required because pinning &valor[0] on an empty array would throw. An empty string
            // therefore changes nothing in the structs, although the caller has already stored it
            // in its backing field.
            if (valor.Length == 0)
                return;

            fixed (byte* ponteiroFinal = &valor[0])
            {
                if ((void*)enderecoFast != null)
                    ScaleFileLoader.CopyMemory(enderecoFast, ponteiroFinal, valor.Length);

                if ((void*)enderecoFastComStatus != null)
                    ScaleFileLoader.CopyMemory(enderecoFastComStatus, ponteiroFinal, valor.Length);

                if ((void*)endereco20000 != null)
                    ScaleFileLoader.CopyMemory(endereco20000, ponteiroFinal, valor.Length);

                if ((void*)enderecoExportacao != null)
                    ScaleFileLoader.CopyMemory(enderecoExportacao, ponteiroFinal, valor.Length);
            }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'UltimoFrame'.
        /// </summary>
        public bool UltimoFrame
        {
            // Writes the byte into ultimoPacote, offset 7 in all four structs that have it. The
            // firmware structs have no such field and are left untouched.
            set
            {
                this.ultimoFrame = value;
                this.cabecalho.ultimoPacote = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoFlex.ultimoPacote = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalho20000.ultimoPacote = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoExportacao.ultimoPacote = ScaleFileLoader.BoolToAsciiDigit(value);
            }
            get { return this.ultimoFrame; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'AtualizarNumeroDeCarga'.
        /// </summary>
        public bool AtualizarNumeroDeCarga
        {
            // BaseHeader calls this byte loadFlag, and the other three call it
            // atualizarNumeroCarga. All four receive the same byte, at offset 1.
            set
            {
                this.atualizarNumeroDeCarga = value;
                this.cabecalho.loadFlag = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoFlex.atualizarNumeroCarga = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalho20000.atualizarNumeroCarga = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoExportacao.atualizarNumeroCarga = ScaleFileLoader.BoolToAsciiDigit(value);
            }
            get { return this.atualizarNumeroDeCarga; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'LimparItens'.
        /// </summary>
        public bool LimparItens
        {
            // All four flag-bearing structs hold this byte at offset 2, so the flag reaches
            // whichever of them is emitted.
            set
            {
                this.limparItens = value;
                this.cabecalho.limparItens = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoFlex.limparItens = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalho20000.limparItens = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoExportacao.limparItens = ScaleFileLoader.BoolToAsciiDigit(value);
            }
            get { return this.limparItens; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'LimparImagens'.
        /// </summary>
        public bool LimparImagens
        {
            // Written at offset 3 in the same four structs. The firmware structs have no flags.
            set
            {
                this.limparImagens = value;
                this.cabecalho.limparImagens = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoFlex.limparImagens = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalho20000.limparImagens = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoExportacao.limparImagens = ScaleFileLoader.BoolToAsciiDigit(value);
            }
            get { return this.limparImagens; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'LimparInformacaoExtra'.
        /// </summary>
        public bool LimparInformacaoExtra
        {
            // Offset 4 in BaseHeader, FlexHeader, Data20000Header and Header7.
            set
            {
                this.limparInformacaoExtra = value;
                this.cabecalho.limparInformacaoExtra = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoFlex.limparInformacaoExtra = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalho20000.limparInformacaoExtra = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoExportacao.limparInformacaoExtra = ScaleFileLoader.BoolToAsciiDigit(value);
            }
            get { return this.limparInformacaoExtra; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'LimparInformacaoNutricional'.
        /// </summary>
        public bool LimparInformacaoNutricional
        {
            // Offset 5 in the same four structs.
            set
            {
                this.limparInformacaoNutricional = value;
                this.cabecalho.limparInformacaoNutricional = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoFlex.limparInformacaoNutricional = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalho20000.limparInformacaoNutricional = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoExportacao.limparInformacaoNutricional = ScaleFileLoader.BoolToAsciiDigit(value);
            }
            get { return this.limparInformacaoNutricional; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'LimparFornecedor'.
        /// </summary>
        public bool LimparFornecedor
        {
            // Offset 6, the last flag that BaseHeader shares with the other layouts.
            set
            {
                this.limparFornecedor = value;
                this.cabecalho.limparFornecedor = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoFlex.limparFornecedor = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalho20000.limparFornecedor = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoExportacao.limparFornecedor = ScaleFileLoader.BoolToAsciiDigit(value);
            }
            get { return this.limparFornecedor; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'LimparConservacao'.
        /// </summary>
        public bool LimparConservacao
        {
            // BaseHeader has no such byte, so only FlexHeader, Data20000Header and Header7 change,
            // each at offset 8. A header in the base layout carries nothing for this flag.
            set
            {
                this.limparConservacao = value;
                this.cabecalhoFlex.limparConservacao = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalho20000.limparConservacao = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoExportacao.limparConservacao = ScaleFileLoader.BoolToAsciiDigit(value);
            }
            get { return this.limparConservacao; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'LimparFracionador'.
        /// </summary>
        public bool LimparFracionador
        {
            // Offset 9 in the same three structs; BaseHeader has no equivalent.
            set
            {
                this.limparFracionador = value;
                this.cabecalhoFlex.limparFracionador = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalho20000.limparFracionador = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoExportacao.limparFracionador = ScaleFileLoader.BoolToAsciiDigit(value);
            }
            get { return this.limparFracionador; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'CampoExtra1'.
        /// </summary>
        public bool LimparCampoExtra1
        {
            // Offset 10 in FlexHeader, Data20000Header and Header7.
            set
            {
                this.limparCampoExtra1 = value;
                this.cabecalhoFlex.limparCampoExtra1 = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalho20000.limparCampoExtra1 = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoExportacao.limparCampoExtra1 = ScaleFileLoader.BoolToAsciiDigit(value);
            }
            get { return this.limparCampoExtra1; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'LimparCampoExtra2'.
        /// </summary>
        public bool LimparCampoExtra2
        {
            // Offset 11 in the same three structs.
            set
            {
                this.limparCampoExtra2 = value;
                this.cabecalhoFlex.limparCampoExtra2 = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalho20000.limparCampoExtra2 = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoExportacao.limparCampoExtra2 = ScaleFileLoader.BoolToAsciiDigit(value);
            }
            get { return this.limparCampoExtra2; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'LimparCampoExtra3'.
        /// </summary>
        public bool LimparCampoExtra3
        {
            // Only Data20000Header and Header7 have this byte, at offset 12. In FlexHeader that
            // position is reservado1, which keeps the '0' fill.
            set
            {
                this.limparCampoExtra3 = value;
                this.cabecalho20000.limparCampoExtra3 = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoExportacao.limparCampoExtra3 = ScaleFileLoader.BoolToAsciiDigit(value);
            }
            get { return this.limparCampoExtra3; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'LimparCampoExtra4'.
        /// </summary>
        public bool LimparCampoExtra4
        {
            // Offset 13 in Data20000Header and Header7. In FlexHeader that position is reservado2.
            set
            {
                this.limparCampoExtra4 = value;
                this.cabecalho20000.limparCampoExtra4 = ScaleFileLoader.BoolToAsciiDigit(value);
                this.cabecalhoExportacao.limparCampoExtra4 = ScaleFileLoader.BoolToAsciiDigit(value);
            }
            get { return this.limparCampoExtra4; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'LimparMidia'.
        /// </summary>
        public bool LimparMidia
        {
            // Only Header7 has this byte, at offset 14. In Data20000Header the packet number
            // starts there instead, so these two layouts differ from that offset on.
            set
            {
                this.limparMidia = value;
                this.cabecalhoExportacao.limparMidia = ScaleFileLoader.BoolToAsciiDigit(value);
            }
            get { return this.limparMidia; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'NumeroPacote'.
        /// </summary>
        public unsafe ushort NumeroPacote
        {
            // Unlike the decimal counts, the packet number is stored as two raw bytes in the
            // machine's byte order (BitConverter.IsLittleEndian). On a little-endian machine, 258
            // (0x0102) becomes 0x02 0x01. Only Data20000Header (offset 14) and Header7 (offset 15)
            // carry it.
            set
            {
                this.numeroPacote = value;

                // fixed pins this object so the pointers address the buffers inside the stored
                // struct fields themselves. A write through a copy of the struct would leave the
                // emitted header unchanged.
                fixed (byte* enderecoFast = this.cabecalho20000.numeroPacote, enderecoExportacao = this.cabecalhoExportacao.numeroPacote)
                {
                    // A ushort always yields exactly two bytes, matching both numeroPacote arrays.
                    this.EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(null, null, enderecoFast, enderecoExportacao, System.BitConverter.GetBytes(value));
                }
            }
            get { return this.numeroPacote; }
        }

        /// <summary>
        /// Gets o valor do campo 'NCarga'.
        /// </summary>
        public int NCarga
        {
            // Read-only. No header struct receives this value.
            get { return this.nCarga; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharDescritivo'.
        /// </summary>
        public int QtdCharDescritivo
        {
            // Read-only. Unlike QtdCharNovoDescritivo, no struct field stands behind it.
            get { return this.qtdCharDescritivo; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'QtdCharNovoDescritivo'.
        /// </summary>
        public unsafe int QtdCharNovoDescritivo
        {
            // Writes five digits into tamanhoDescritivo, at offset 26 in Data20000Header and 27 in
            // Header7; for example, 40 gives "00040". InicializaHeaderParaExportacao does not
            // reset it, so its getter can outlive a reset.
            set
            {
                this.qtdCharNovoDescritivo = value;

                fixed (byte* enderecoFast = this.cabecalho20000.tamanhoDescritivo, enderecoExportacao = this.cabecalhoExportacao.tamanhoDescritivo)
                {
                    this.EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(null, null, enderecoFast, enderecoExportacao, this.ConverteIntParaArrayBytes(value));
                }
            }
            get { return this.qtdCharNovoDescritivo; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameItens'.
        /// </summary>
        public int QtdCharFrameItens
        {
            // This getter and the similar read-only ones below only return their backing field and
            // write nothing into a header. InicializaHeaderParaExportacao zeroes the ones it lists
            // on every InicializaHeader call.
            get { return this.qtdCharFrameItens; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFramePrecosAlterados'.
        /// </summary>
        public int QtdCharFramePrecosAlterados
        {
            get { return this.qtdCharFramePrecosAlterados; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameSlotsImagem'.
        /// </summary>
        public int QtdCharFrameSlotsImagem
        {
            get { return this.qtdCharFrameSlotsImagem; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameInforExtra'.
        /// </summary>
        public int QtdCharFrameInforExtra
        {
            get { return this.qtdCharFrameInforExtra; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameInforNutricional'.
        /// </summary>
        public int QtdCharFrameInforNutricional
        {
            // Holds the marshaled size of BalancaStructs.NutricionalRecord once InicializaHeader
            // has run, and 0 before that.
            get { return this.qtdCharFrameInforNutricional; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameFornecedores'.
        /// </summary>
        public int QtdCharFrameFornecedores
        {
            get { return this.qtdCharFrameFornecedores; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameExclusaoItem'.
        /// </summary>
        public int QtdCharFrameExclusaoItem
        {
            get { return this.qtdCharFrameExclusaoItem; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameExclusaoInforExtra'.
        /// </summary>
        public int QtdCharFrameExclusaoInforExtra
        {
            get { return this.qtdCharFrameExclusaoInforExtra; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameExclusaoInforNutricional'.
        /// </summary>
        public int QtdCharFrameExclusaoInforNutricional
        {
            get { return this.qtdCharFrameExclusaoInforNutricional; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameExclusaoFornecedor'.
        /// </summary>
        public int QtdCharFrameExclusaoFornecedor
        {
            get { return this.qtdCharFrameExclusaoFornecedor; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameTara'.
        /// </summary>
        public int QtdCharFrameTara
        {
            get { return this.qtdCharFrameTara; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameEtiquetas'.
        /// </summary>
        public int QtdCharFrameEtiquetas
        {
            get { return this.qtdCharFrameEtiquetas; }
        }

        /// <summary>
        /// Gets o valor do campo 'ItensExcluir'.
        /// </summary>
        public int ItensExcluir
        {
            // Reset to 0 by each InicializaHeader call.
            get { return this.itensExcluir; }
        }

        /// <summary>
        /// Gets o valor do campo 'InforExtrasExcluir'.
        /// </summary>
        public int InforExtrasExcluir
        {
            get { return this.inforExtrasExcluir; }
        }

        /// <summary>
        /// Gets o valor do campo 'InforNutricionaisExcluir'.
        /// </summary>
        public int InforNutricionaisExcluir
        {
            get { return this.inforNutricionaisExcluir; }
        }

        /// <summary>
        /// Gets o valor do campo 'FornecedoresExcluir'.
        /// </summary>
        public int FornecedoresExcluir
        {
            get { return this.fornecedoresExcluir; }
        }

        /// <summary>
        /// Gets o valor do campo 'EtiquetasTransmitir'.
        /// </summary>
        public int EtiquetasTransmitir
        {
            // Zeroed on reset. Like the other plain counters, it is not part of any header layout.
            get { return this.etiquetasTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'ConfiguracaoTransmitir'.
        /// </summary>
        public int ConfiguracaoTransmitir
        {
            get { return this.configuracaoTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'ItensTransmitir'.
        /// </summary>
        public int ItensTransmitir
        {
            // Reset to 0 along with the other item counts.
            get { return this.itensTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'ItensAlteradosTransmitir'.
        /// </summary>
        public int ItensAlteradosTransmitir
        {
            get { return this.itensAlteradosTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'PrecosAlteradosTransmitir'.
        /// </summary>
        public int PrecosAlteradosTransmitir
        {
            get { return this.precosAlteradosTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'Teclado1Transmitir'.
        /// </summary>
        public int Teclado1Transmitir
        {
            get { return this.teclado1Transmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'Teclado2Transmitir'.
        /// </summary>
        public int Teclado2Transmitir
        {
            get { return this.teclado2Transmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'Teclado3Transmitir'.
        /// </summary>
        public int Teclado3Transmitir
        {
            get { return this.teclado3Transmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'MensagemTransmitir'.
        /// </summary>
        public int MensagemTransmitir
        {
            get { return this.mensagemTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'TextoGenericoTransmitir'.
        /// </summary>
        public int TextoGenericoTransmitir
        {
            // Reset to 0 by InicializaHeaderParaExportacao.
            get { return this.textoGenericoTransmitir; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'QtdBytesArquivo'.
        /// </summary>
        public unsafe int QtdBytesArquivo
        {
            // Writes ten zero-padded digits at offset 21 in both firmware structs. Any
            // non-negative int fits, since int.MaxValue (2147483647) has ten digits; a negative
            // value gains a sign and yields eleven bytes.
            set
            {
                this.qtdBytesArquivo = value;

                // Here enderecoFastComStatus points into FirmwareBalancaHeader and
                // enderecoExportacao into FirmwareDisplayHeader. Both receive the same ten bytes.
                fixed (byte* enderecoFastComStatus = this.cabecalhoFirmwareBalanca.qtdBytesArquivo, enderecoExportacao = this.cabecalhoFirmwareDisplay.qtdBytesArquivo)
                {
                    this.EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(enderecoFastComStatus, enderecoExportacao, null, null, this.ConverteIntParaArrayBytesComFormatoPersonalizado(value, "{0:0000000000}"));
                }
            }
            get { return this.qtdBytesArquivo; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'IdentificacaoHK'.
        /// </summary>
        public unsafe string IdentificacaoHK
        {
            // Passes the text to the string overload, which fills offsets 6 to 20 of both firmware
            // structs. An empty conversion result leaves both arrays as they were, and only
            // results up to 15 bytes fit the arrays.
            set
            {
                this.identificacaoHK = value;

                fixed (byte* enderecoFastComStatus = this.cabecalhoFirmwareBalanca.identificacaoHK, enderecoExportacao = this.cabecalhoFirmwareDisplay.identificacaoHK)
                {
                    this.EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(enderecoFastComStatus, enderecoExportacao, null, null, value);
                }
            }
            get { return this.identificacaoHK; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'PosicaoFrameBinario'.
        /// </summary>
        public unsafe int PosicaoFrameBinario
        {
            // Five digits at offset 1 of both firmware structs; for example, 7 gives "00007". Only
            // 0 through 99999 yield exactly five bytes.
            set
            {
                this.posicaoFrameBinario = value;

                fixed (byte* enderecoFastComStatus = this.cabecalhoFirmwareBalanca.posicaoFrameBinario, enderecoExportacao = this.cabecalhoFirmwareDisplay.posicaoFrameBinario)
                {
                    this.EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(enderecoFastComStatus, enderecoExportacao, null, null, this.ConverteIntParaArrayBytesComFormatoPersonalizado(value, "{0:00000}"));
                }
            }
            get { return this.posicaoFrameBinario; }
        }

        /// <summary>
        /// Gets o valor do campo 'SlotsImagemTransmitir'.
        /// </summary>
        public int SlotsImagemTransmitir
        {
            get { return this.slotsImagemTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'InforExtrasTransmitir'.
        /// </summary>
        public int InforExtrasTransmitir
        {
            // Reset to 0 on each reinitialization, like the other information counts.
            get { return this.inforExtrasTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'InforExtrasAlteradasTransmitir'.
        /// </summary>
        public int InforExtrasAlteradasTransmitir
        {
            get { return this.inforExtrasAlteradasTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'InforNutricionaisTransmitir'.
        /// </summary>
        public int InforNutricionaisTransmitir
        {
            get { return this.inforNutricionaisTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'InforNutricionaisAlteradasTransmitir'.
        /// </summary>
        public int InforNutricionaisAlteradasTransmitir
        {
            get { return this.inforNutricionaisAlteradasTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'FornecedoresTransmitir'.
        /// </summary>
        public int FornecedoresTransmitir
        {
            get { return this.fornecedoresTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'FornecedoresAlteradosTransmitir'.
        /// </summary>
        public int FornecedoresAlteradosTransmitir
        {
            get { return this.fornecedoresAlteradosTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'TarasTransmitir'.
        /// </summary>
        public int TarasTransmitir
        {
            // Reset to 0 by InicializaHeaderParaExportacao.
            get { return this.tarasTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameConsevacao'.
        /// </summary>
        public int QtdCharFrameConsevacao
        {
            // Read-only, and not reset by InicializaHeaderParaExportacao.
            get { return this.qtdCharFrameConsevacao; }
        }

        /// <summary>
        /// Gets o valor do campo 'ConservacoesTransmitir'.
        /// </summary>
        public int ConservacoesTransmitir
        {
            get { return this.conservacoesTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'ConservacoesAlteradasTransmitir'.
        /// </summary>
        public int ConservacoesAlteradasTransmitir
        {
            get { return this.conservacoesAlteradasTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'ConservacoesExcluir'.
        /// </summary>
        public int ConservacoesExcluir
        {
            // Reset to 0 together with the other conservation counts.
            get { return this.conservacoesExcluir; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameFracionador'.
        /// </summary>
        public int QtdCharFrameFracionador
        {
            get { return this.qtdCharFrameFracionador; }
        }

        /// <summary>
        /// Gets o valor do campo 'FracionadoresTransmitir'.
        /// </summary>
        public int FracionadoresTransmitir
        {
            get { return this.fracionadoresTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'FracionadoresAlteradosTransmitir'.
        /// </summary>
        public int FracionadoresAlteradosTransmitir
        {
            get { return this.fracionadoresAlteradosTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'FracionadoresExcluir'.
        /// </summary>
        public int FracionadoresExcluir
        {
            // Reset to 0 together with the other fractionator counts.
            get { return this.fracionadoresExcluir; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameCampoExtra1'.
        /// </summary>
        public int QtdCharFrameCampoExtra1
        {
            get { return this.qtdCharFrameCampoExtra1; }
        }

        /// <summary>
        /// Gets o valor do campo 'CampoExtra1Transmitir'.
        /// </summary>
        public int CampoExtra1Transmitir
        {
            // Reset to 0 through its field, not through a struct write.
            get { return this.campoExtra1Transmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'CamposExtras1AlteradosTransmitir'.
        /// </summary>
        public int CamposExtras1AlteradosTransmitir
        {
            get { return this.camposExtras1AlteradosTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'CamposExtras1Excluir'.
        /// </summary>
        public int CamposExtras1Excluir
        {
            get { return this.camposExtras1Excluir; }
        }

        /// <summary>
        /// Gets o valor do campo 'QtdCharFrameCampoExtra2'.
        /// </summary>
        public int QtdCharFrameCampoExtra2
        {
            get { return this.qtdCharFrameCampoExtra2; }
        }

        /// <summary>
        /// Gets o valor do campo 'CampoExtra2Transmitir'.
        /// </summary>
        public int CampoExtra2Transmitir
        {
            get { return this.campoExtra2Transmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'CamposExtras2AlteradosTransmitir'.
        /// </summary>
        public int CamposExtras2AlteradosTransmitir
        {
            get { return this.camposExtras2AlteradosTransmitir; }
        }

        /// <summary>
        /// Gets o valor do campo 'CamposExtras2Excluir'.
        /// </summary>
        public int CamposExtras2Excluir
        {
            get { return this.camposExtras2Excluir; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'QtdCharFrameCampoExtra3'.
        /// </summary>
        public unsafe int QtdCharFrameCampoExtra3
        {
            // Five digits at offset 281 in Data20000Header and 282 in Header7. Not reset by
            // InicializaHeaderParaExportacao.
            set
            {
                this.qtdCharFrameCampoExtra3 = value;

                fixed (byte* enderecoFastComStatus = this.cabecalho20000.qtdCharFrameCampoExtra3, enderecoExportacao = this.cabecalhoExportacao.qtdCharFrameCampoExtra3)
                {
                    this.EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(null, null, enderecoFastComStatus, enderecoExportacao, this.ConverteIntParaArrayBytes(value));
                }
            }
            get { return this.qtdCharFrameCampoExtra3; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'CampoExtra3Transmitir'.
        /// </summary>
        public unsafe int CampoExtra3Transmitir
        {
            // Offset 286 in Data20000Header and 287 in Header7. The reset sets it back to "00000"
            // through this setter.
            set
            {
                this.campoExtra3Transmitir = value;

                fixed (byte* enderecoFastComStatus = this.cabecalho20000.campoExtra3Transmitir, enderecoExportacao = this.cabecalhoExportacao.campoExtra3Transmitir)
                {
                    this.EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(null, null, enderecoFastComStatus, enderecoExportacao, this.ConverteIntParaArrayBytes(value));
                }
            }
            get { return this.campoExtra3Transmitir; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'CamposExtras3AlteradosTransmitir'.
        /// </summary>
        public unsafe int CamposExtras3AlteradosTransmitir
        {
            // Offset 291 in Data20000Header and 292 in Header7. Not part of the reset list.
            set
            {
                this.camposExtras3AlteradosTransmitir = value;

                fixed (byte* enderecoFastComStatus = this.cabecalho20000.qtdCampoExtra3AlteradosTransmitir, enderecoExportacao = this.cabecalhoExportacao.qtdCampoExtra3AlteradosTransmitir)
                {
                    this.EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(null, null, enderecoFastComStatus, enderecoExportacao, this.ConverteIntParaArrayBytes(value));
                }
            }
            get { return this.camposExtras3AlteradosTransmitir; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'CamposExtras3Excluir'.
        /// </summary>
        public unsafe int CamposExtras3Excluir
        {
            // Offset 296 in Data20000Header and 297 in Header7.
            set
            {
                this.camposExtras3Excluir = value;

                fixed (byte* enderecoFastComStatus = this.cabecalho20000.qtdCampoExtra3Excluir, enderecoExportacao = this.cabecalhoExportacao.qtdCampoExtra3Excluir)
                {
                    this.EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(null, null, enderecoFastComStatus, enderecoExportacao, this.ConverteIntParaArrayBytes(value));
                }
            }
            get { return this.camposExtras3Excluir; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'QtdCharFrameCampoExtra4'.
        /// </summary>
        public unsafe int QtdCharFrameCampoExtra4
        {
            // Offset 301 in Data20000Header and 302 in Header7. Kept across resets.
            set
            {
                this.qtdCharFrameCampoExtra4 = value;

                fixed (byte* enderecoFastComStatus = this.cabecalho20000.qtdCharFrameCampoExtra4, enderecoExportacao = this.cabecalhoExportacao.qtdCharFrameCampoExtra4)
                {
                    this.EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(null, null, enderecoFastComStatus, enderecoExportacao, this.ConverteIntParaArrayBytes(value));
                }
            }
            get { return this.qtdCharFrameCampoExtra4; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'CampoExtra4Transmitir'.
        /// </summary>
        public unsafe int CampoExtra4Transmitir
        {
            // Offset 306 in Data20000Header and 307 in Header7. The reset writes "00000" here.
            set
            {
                this.campoExtra4Transmitir = value;

                fixed (byte* enderecoFastComStatus = this.cabecalho20000.campoExtra4Transmitir, enderecoExportacao = this.cabecalhoExportacao.campoExtra4Transmitir)
                {
                    this.EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(null, null, enderecoFastComStatus, enderecoExportacao, this.ConverteIntParaArrayBytes(value));
                }

            }
            get { return this.campoExtra4Transmitir; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'CamposExtras4AlteradosTransmitir'.
        /// </summary>
        public unsafe int CamposExtras4AlteradosTransmitir
        {
            // Offset 311 in Data20000Header and 312 in Header7.
            set
            {
                this.camposExtras4AlteradosTransmitir = value;

                fixed (byte* enderecoFastComStatus = this.cabecalho20000.qtdCampoExtra4AlteradosTransmitir, enderecoExportacao = this.cabecalhoExportacao.qtdCampoExtra4AlteradosTransmitir)
                {
                    this.EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(null, null, enderecoFastComStatus, enderecoExportacao, this.ConverteIntParaArrayBytes(value));
                }

            }
            get { return this.camposExtras4AlteradosTransmitir; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'CamposExtras4Excluir'.
        /// </summary>
        public unsafe int CamposExtras4Excluir
        {
            // Offset 316 in Data20000Header and 317 in Header7, the last block of Data20000Header.
            set
            {
                this.camposExtras4Excluir = value;

                fixed (byte* enderecoFastComStatus = this.cabecalho20000.qtdCampoExtra4Excluir, enderecoExportacao = this.cabecalhoExportacao.qtdCampoExtra4Excluir)
                {
                    this.EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(null, null, enderecoFastComStatus, enderecoExportacao, this.ConverteIntParaArrayBytes(value));
                }
            }
            get { return this.camposExtras4Excluir; }
        }

        /// <summary>
        /// Gets or Sets o valor do campo 'QtdMidiasEnviadas'.
        /// </summary>
        public unsafe int QtdMidiasEnviadas
        {
            // Only Header7 has this field. The first three slots are null, so only offsets 322 to
            // 326 of Header7 change.
            set
            {
                this.qtdMidiasEnviadas = value;

                fixed (byte* enderecoExportacao = this.cabecalhoExportacao.qtdMidiasEnviadas)
                {
                    this.EmbutirValorEmCamposDeAcordoComAVersaoDoHeader(null, null, null, enderecoExportacao, this.ConverteIntParaArrayBytes(value));
                }
            }
            get { return this.qtdMidiasEnviadas; }
        }
        #endregion

        #region Estruturas

        /// <summary>
        /// 188 bytes with no padding: eight single-byte fields at offsets 0 to 7, then thirty-six
        /// five-byte blocks from offset 8.
        /// </summary>
        private unsafe struct BaseHeader
        {
            /// <summary>
            /// Receives VERSAO_HEADER_FAST ('1') from InicializaHeader.
            /// </summary>
            public byte frameStart;
            public byte loadFlag;
            public byte limparItens;
            public byte limparImagens;
            public byte limparInformacaoExtra;
            public byte limparInformacaoNutricional;
            public byte limparFornecedor;
            public byte ultimoPacote;
            /// <summary>
            /// No property here writes the campo blocks, so they are sent as the '0' fill from
            /// InicializaHeader.
            /// </summary>
            public fixed byte campo01[5];
            public fixed byte campo02[5];
            public fixed byte campo03[5];
            public fixed byte campo04[5];
            public fixed byte campo05[5];
            public fixed byte campo06[5];
            public fixed byte campo07[5];
            public fixed byte campo08[5];
            public fixed byte campo09[5];
            public fixed byte campo10[5];
            public fixed byte campo11[5];
            public fixed byte campo12[5];
            public fixed byte campo13[5];
            public fixed byte campo14[5];
            public fixed byte campo15[5];
            public fixed byte campo16[5];
            public fixed byte campo17[5];
            public fixed byte campo18[5];
            public fixed byte campo19[5];
            public fixed byte campo20[5];
            public fixed byte campo21[5];
            public fixed byte campo22[5];
            public fixed byte campo23[5];
            public fixed byte campo24[5];
            public fixed byte campo25[5];
            public fixed byte campo26[5];
            public fixed byte campo27[5];
            public fixed byte campo28[5];
            public fixed byte campo29[5];
            public fixed byte campo30[5];
            public fixed byte campo31[5];
            public fixed byte campo32[5];
            public fixed byte campo33[5];
            public fixed byte campo34[5];
            public fixed byte campo35[5];
            public fixed byte campo36[5];
        }

        /// <summary>
        /// 275 bytes: fifteen single-byte fields at offsets 0 to 14, then fifty-two five-byte
        /// blocks from offset 15.
        /// </summary>
        private unsafe struct FlexHeader
        {
            /// <summary>
            /// Either '2' or 0x38, depending on UtilizaHeader8 at the time of the last
            /// InicializaHeader call.
            /// </summary>
            public byte headerVersion;
            public byte atualizarNumeroCarga;
            public byte limparItens;
            public byte limparImagens;
            public byte limparInformacaoExtra;
            public byte limparInformacaoNutricional;
            public byte limparFornecedor;
            public byte ultimoPacote;
            public byte limparConservacao;
            public byte limparFracionador;
            public byte limparCampoExtra1;
            public byte limparCampoExtra2;
            /// <summary>
            /// The three reserved bytes are not written by any setter here and keep the '0' fill.
            /// </summary>
            public byte reservado1;
            public byte reservado2;
            public byte reservado3;
            public fixed byte campo01[5];
            public fixed byte campo02[5];
            public fixed byte campo03[5];
            public fixed byte campo04[5];
            public fixed byte campo05[5];
            public fixed byte campo06[5];
            public fixed byte campo07[5];
            public fixed byte campo08[5];
            public fixed byte campo09[5];
            public fixed byte campo10[5];
            public fixed byte campo11[5];
            public fixed byte campo12[5];
            public fixed byte campo13[5];
            public fixed byte campo14[5];
            public fixed byte campo15[5];
            public fixed byte campo16[5];
            public fixed byte campo17[5];
            public fixed byte campo18[5];
            public fixed byte campo19[5];
            public fixed byte campo20[5];
            public fixed byte campo21[5];
            public fixed byte campo22[5];
            public fixed byte campo23[5];
            public fixed byte campo24[5];
            public fixed byte campo25[5];
            public fixed byte campo26[5];
            public fixed byte campo27[5];
            public fixed byte campo28[5];
            public fixed byte campo29[5];
            public fixed byte campo30[5];
            public fixed byte campo31[5];
            public fixed byte campo32[5];
            public fixed byte campo33[5];
            public fixed byte campo34[5];
            public fixed byte campo35[5];
            public fixed byte campo36[5];
            public fixed byte campo37[5];
            public fixed byte campo38[5];
            public fixed byte campo39[5];
            public fixed byte campo40[5];
            public fixed byte campo41[5];
            public fixed byte campo42[5];
            public fixed byte campo43[5];
            public fixed byte campo44[5];
            public fixed byte campo45[5];
            public fixed byte campo46[5];
            public fixed byte campo47[5];
            public fixed byte campo48[5];
            public fixed byte campo49[5];
            public fixed byte campo50[5];
            public fixed byte campo51[5];
            public fixed byte campo52[5];
        }

        /// <summary>
        /// 31 bytes: a version byte, posicaoFrameBinario at 1 to 5, identificacaoHK at 6 to 20 and
        /// qtdBytesArquivo at 21 to 30.
        /// </summary>
        private unsafe struct FirmwareBalancaHeader
        {
            /// <summary>
            /// Receives '3' from InicializaHeader.
            /// </summary>
            public byte firmwareVersion;
            public fixed byte posicaoFrameBinario[5];
            public fixed byte identificacaoHK[15];
            public fixed byte qtdBytesArquivo[10];
        }

        /// <summary>
        /// 321 bytes: fourteen flag bytes, the two-byte packet number at 14, five-byte blocks from
        /// 16 with tamanhoDescritivo placed at 26 between campo02 and campo03, and the eight
        /// extra-field counts at 281 to 320.
        /// </summary>
        private unsafe struct Data20000Header
        {
            /// <summary>
            /// Receives '6' from InicializaHeader.
            /// </summary>
            public byte data20000Version;
            public byte atualizarNumeroCarga;
            public byte limparItens;
            public byte limparImagens;
            public byte limparInformacaoExtra;
            public byte limparInformacaoNutricional;
            public byte limparFornecedor;
            public byte ultimoPacote;
            public byte limparConservacao;
            public byte limparFracionador;
            public byte limparCampoExtra1;
            public byte limparCampoExtra2;
            public byte limparCampoExtra3;
            public byte limparCampoExtra4;
            /// <summary>
            /// The only binary field in this layout; every other multi-byte field holds ASCII
            /// digits.
            /// </summary>
            public fixed byte numeroPacote[2];
            public fixed byte campo01[5];
            public fixed byte campo02[5];
            /// <summary>
            /// Inserted after campo02, so campo03 starts at offset 31 rather than 26.
            /// </summary>
            public fixed byte tamanhoDescritivo[5];
            public fixed byte campo03[5];
            public fixed byte campo04[5];
            public fixed byte campo05[5];
            public fixed byte campo06[5];
            public fixed byte campo07[5];
            public fixed byte campo08[5];
            public fixed byte campo09[5];
            public fixed byte campo10[5];
            public fixed byte campo11[5];
            public fixed byte campo12[5];
            public fixed byte campo13[5];
            public fixed byte campo14[5];
            public fixed byte campo15[5];
            public fixed byte campo16[5];
            public fixed byte campo17[5];
            public fixed byte campo18[5];
            public fixed byte campo19[5];
            public fixed byte campo20[5];
            public fixed byte campo21[5];
            public fixed byte campo22[5];
            public fixed byte campo23[5];
            public fixed byte campo24[5];
            public fixed byte campo25[5];
            public fixed byte campo26[5];
            public fixed byte campo27[5];
            public fixed byte campo28[5];
            public fixed byte campo29[5];
            public fixed byte campo30[5];
            public fixed byte campo31[5];
            public fixed byte campo32[5];
            public fixed byte campo33[5];
            public fixed byte campo34[5];
            public fixed byte campo35[5];
            public fixed byte campo36[5];
            public fixed byte campo37[5];
            public fixed byte campo38[5];
            public fixed byte campo39[5];
            public fixed byte campo40[5];
            public fixed byte campo41[5];
            public fixed byte campo42[5];
            public fixed byte campo43[5];
            public fixed byte campo44[5];
            public fixed byte campo45[5];
            public fixed byte campo46[5];
            public fixed byte campo47[5];
            public fixed byte campo48[5];
            public fixed byte campo49[5];
            public fixed byte campo50[5];
            public fixed byte campo51[5];
            public fixed byte campo52[5];
            /// <summary>
            /// Offsets 281 to 320, reached only by the extra-field 3 and 4 setters.
            /// </summary>
            public fixed byte qtdCharFrameCampoExtra3[5];
            public fixed byte campoExtra3Transmitir[5];
            public fixed byte qtdCampoExtra3AlteradosTransmitir[5];
            public fixed byte qtdCampoExtra3Excluir[5];
            public fixed byte qtdCharFrameCampoExtra4[5];
            public fixed byte campoExtra4Transmitir[5];
            public fixed byte qtdCampoExtra4AlteradosTransmitir[5];
            public fixed byte qtdCampoExtra4Excluir[5];
        }

        /// <summary>
        /// Same byte layout as FirmwareBalancaHeader. Its version byte is '4' instead of '3', and
        /// the same setters fill both structs.
        /// </summary>
        private unsafe struct FirmwareDisplayHeader
        {
            public byte displayVersion;
            public fixed byte posicaoFrameBinario[5];
            public fixed byte identificacaoHK[15];
            public fixed byte qtdBytesArquivo[10];
        }

        /// <summary>
        /// 327 bytes: Data20000Header's layout plus limparMidia at offset 14, which shifts every
        /// later field by one, and qtdMidiasEnviadas appended at 322 to 326.
        /// </summary>
        private unsafe struct Header7
        {
            /// <summary>
            /// Receives VERSAO_HEADER_FAST_PRIX6 ('7') from InicializaHeader.
            /// </summary>
            public byte header7Version;
            public byte atualizarNumeroCarga;
            public byte limparItens;
            public byte limparImagens;
            public byte limparInformacaoExtra;
            public byte limparInformacaoNutricional;
            public byte limparFornecedor;
            public byte ultimoPacote;
            public byte limparConservacao;
            public byte limparFracionador;
            public byte limparCampoExtra1;
            public byte limparCampoExtra2;
            public byte limparCampoExtra3;
            public byte limparCampoExtra4;
            /// <summary>
            /// The extra flag that sets Header7 apart from Data20000Header.
            /// </summary>
            public byte limparMidia;
            /// <summary>
            /// Starts at offset 15 here, one byte later than in Data20000Header.
            /// </summary>
            public fixed byte numeroPacote[2];
            public fixed byte campo01[5];
            public fixed byte campo02[5];
            public fixed byte tamanhoDescritivo[5];
            public fixed byte campo03[5];
            public fixed byte campo04[5];
            public fixed byte campo05[5];
            public fixed byte campo06[5];
            public fixed byte campo07[5];
            public fixed byte campo08[5];
            public fixed byte campo09[5];
            public fixed byte campo10[5];
            public fixed byte campo11[5];
            public fixed byte campo12[5];
            public fixed byte campo13[5];
            public fixed byte campo14[5];
            public fixed byte campo15[5];
            public fixed byte campo16[5];
            public fixed byte campo17[5];
            public fixed byte campo18[5];
            public fixed byte campo19[5];
            public fixed byte campo20[5];
            public fixed byte campo21[5];
            public fixed byte campo22[5];
            public fixed byte campo23[5];
            public fixed byte campo24[5];
            public fixed byte campo25[5];
            public fixed byte campo26[5];
            public fixed byte campo27[5];
            public fixed byte campo28[5];
            public fixed byte campo29[5];
            public fixed byte campo30[5];
            public fixed byte campo31[5];
            public fixed byte campo32[5];
            public fixed byte campo33[5];
            public fixed byte campo34[5];
            public fixed byte campo35[5];
            public fixed byte campo36[5];
            public fixed byte campo37[5];
            public fixed byte campo38[5];
            public fixed byte campo39[5];
            public fixed byte campo40[5];
            public fixed byte campo41[5];
            public fixed byte campo42[5];
            public fixed byte campo43[5];
            public fixed byte campo44[5];
            public fixed byte campo45[5];
            public fixed byte campo46[5];
            public fixed byte campo47[5];
            public fixed byte campo48[5];
            public fixed byte campo49[5];
            public fixed byte campo50[5];
            public fixed byte campo51[5];
            public fixed byte campo52[5];
            public fixed byte qtdCharFrameCampoExtra3[5];
            public fixed byte campoExtra3Transmitir[5];
            public fixed byte qtdCampoExtra3AlteradosTransmitir[5];
            public fixed byte qtdCampoExtra3Excluir[5];
            public fixed byte qtdCharFrameCampoExtra4[5];
            public fixed byte campoExtra4Transmitir[5];
            public fixed byte qtdCampoExtra4AlteradosTransmitir[5];
            public fixed byte qtdCampoExtra4Excluir[5];
            /// <summary>
            /// The final five bytes, written only by QtdMidiasEnviadas.
            /// </summary>
            public fixed byte qtdMidiasEnviadas[5];
        }

        /// <summary>
        /// The same 275-byte shape as FlexHeader: fifteen single bytes followed by fifty-two
        /// five-byte blocks, with generic flag names in place of FlexHeader's named flags.
        /// </summary>
        private unsafe struct Header8
        {
            public byte flag01;
            public byte flag02;
            public byte flag03;
            public byte flag04;
            public byte flag05;
            public byte flag06;
            public byte flag07;
            public byte flag08;
            public byte flag09;
            public byte flag10;
            public byte flag11;
            public byte flag12;
            public byte flag13;
            public byte flag14;
            public byte flag15;
            /// <summary>
            /// Blocks start at offset 15, the same position as campo01 in FlexHeader.
            /// </summary>
            public fixed byte campo01[5];
            public fixed byte campo02[5];
            public fixed byte campo03[5];
            public fixed byte campo04[5];
            public fixed byte campo05[5];
            public fixed byte campo06[5];
            public fixed byte campo07[5];
            public fixed byte campo08[5];
            public fixed byte campo09[5];
            public fixed byte campo10[5];
            public fixed byte campo11[5];
            public fixed byte campo12[5];
            public fixed byte campo13[5];
            public fixed byte campo14[5];
            public fixed byte campo15[5];
            public fixed byte campo16[5];
            public fixed byte campo17[5];
            public fixed byte campo18[5];
            public fixed byte campo19[5];
            public fixed byte campo20[5];
            public fixed byte campo21[5];
            public fixed byte campo22[5];
            public fixed byte campo23[5];
            public fixed byte campo24[5];
            public fixed byte campo25[5];
            public fixed byte campo26[5];
            public fixed byte campo27[5];
            public fixed byte campo28[5];
            public fixed byte campo29[5];
            public fixed byte campo30[5];
            public fixed byte campo31[5];
            public fixed byte campo32[5];
            public fixed byte campo33[5];
            public fixed byte campo34[5];
            public fixed byte campo35[5];
            public fixed byte campo36[5];
            public fixed byte campo37[5];
            public fixed byte campo38[5];
            public fixed byte campo39[5];
            public fixed byte campo40[5];
            public fixed byte campo41[5];
            public fixed byte campo42[5];
            public fixed byte campo43[5];
            public fixed byte campo44[5];
            public fixed byte campo45[5];
            public fixed byte campo46[5];
            public fixed byte campo47[5];
            public fixed byte campo48[5];
            public fixed byte campo49[5];
            public fixed byte campo50[5];
            public fixed byte campo51[5];
            public fixed byte campo52[5];
        }

        #endregion

    }
}
