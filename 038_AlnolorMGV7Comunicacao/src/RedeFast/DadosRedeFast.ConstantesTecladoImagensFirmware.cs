/*
 * Builds the byte frames sent to a scale for its keyboard, label images, image clearing, sound,
 * and firmware or display updates, and holds the constants and transmission flags these builders
 * use. The keyboard and image builders reset transmission control and clear their data list, then
 * raise OnPedidoTeclado or OnPedidoImagem so that handlers can fill TeclasBalanca or
 * ImagensBalanca. When ComunicacaoViaArquivo is set, the data goes to the export event or into a
 * file in PastaParaSalvarArquivosFTP, and the method returns null. The firmware and display
 * builders read a file and cut it into chunks sized to the frame minus the header. Before each
 * AdicionaDados call they set HeaderFast, which is shared by all frames, so the header fields must
 * be written first.
 */
using cloud.zalvivik.comuns;
using Newtonsoft.Json;
using System;
using PRIRALIX.MGV.Comunicacao.DesktopService;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comunicacao.Handlers;
namespace Alnolor.MGV7.Comunicacao.RedeFast
{
	#region Estruturas para gerar comando de barras, tranmissão ímagem, etc..

	#region TRANSMISSÃO
	public partial class DadosRedeFast
    {

        #region CAMPOS ETIQUETAS
        /// <summary>
        /// Fixed sizes, padding characters, numeric format masks and field indices used when
        /// assembling label and transmission data; in this file only NULO and ULTIMO_FRAME_BINARIO
        /// are read.
        /// </summary>
        public struct CONSTANTES
        {

            public const int QTD_CHAR_UMA_LINHA_DESCRITIVO = 25;
            public const int QTD_CHAR_UMA_LINHA_NOVO_DESCRITIVO = 35;

            public const int TAM_BUFFER_MINIMO_HEADER7 = 500;

            public const int MAX_DADOS_ALTERADOS_PACOTE = 200;

            public const int INCREMENTO_TIPO_INFORMACAO_NUTRICIONAL_COM_FRACAO_CASEIRA_PERSONALIZADA = 3;

            public const int NUM_BYTES_SENHA = 4;
            public const int TRES_BYTES_CODIGO = 3;
            public const int QUATRO_BYTES_CODIGO = 4;
            public const int SEIS_BYTES_CODIGO = 6;
            public const int BYTES_CODIGO_H6 = 6;

            public const int DOIS_BYTES_CODIGO = 2;
            public const int QTD_CHAR_LOTE = 12;
            public const int QTD_CHAR_COD_ESPECIAL = 12;
            public const int QTD_CHAR_OPERADOR = 12;

            /// <summary>
            /// Padding characters: '0' for numeric codes and passwords, '$' for operator passwords,
            /// a space for blank text and NUL for filling binary buffers.
            /// </summary>
            public const char VALOR_BYTE_SENHA_DEFAULT = '0';
            public const char VALOR_BYTE_SENHA_OPERADOR_DEFAULT = '$';
            public const char VALOR_BYTE_CODIGO_DEFAULT = '0';
            public const char BRANCO = ' ';
            public const char NULO = '\0';
            public const int NUM_BYTES_UNIDADE_MONETARIA = 4;
            /// <summary>
            /// Zero-padding masks for string.Format: FORMATO_3B turns 7 into "007", but a wider
            /// value is not cut, so 12345 with FORMATO_3B stays "12345".
            /// </summary>
            public const string FORMATO_2B = "{0:00}";
            public const string FORMATO_3B = "{0:000}";
            public const string FORMATO_4B = "{0:0000}";
            public const string FORMATO_5B = "{0:00000}";
            public const string FORMATO_6B = "{0:000000}";
            /// <summary>
            /// Produces six digits for the date (day, month, two-digit year); FORMATO_HORA produces
            /// six digits for the time on a 24-hour clock.
            /// </summary>
            public const string FORMATO_DATA = "ddMMyy";
            public const string FORMATO_HORA = "HHmmss";
            public const string ETIQUETA_DEFAULT = "01";
            public const int CAMPO_CODIGO_BARRAS_ETIQUETA = 0;
            public const int CAMPO_TEXTO_DO_PESO = 48;
            public const int CAMPO_TEXTO_FIXO_FINAL = 58;
            public const int CAMPO_LINHA = 60;
            public const int CAMPO_TEXTO = 59;
            public const int ULTIMO_CAMPO_FLEX = 83;
            public const int QTD_MAX_TEXTO = 11;
            public const int QTD_MAX_LINHAS = 20;
            public const int QTD_MAX_LINHAS_IE_SEM_DADOS_FLEX = 5;
            public const int QTD_MAX_LINHAS_FORN_SEM_DADOS_FLEX = 3;
            public const int QTD_CHAR_IE = 56;

            /// <summary>
            /// Used as HeaderFast.PosicaoFrameBinario for the last chunk of a firmware or display
            /// file in place of its ordinal, so a 3-chunk file is numbered 1, 2, 9999.
            /// </summary>
            public const int ULTIMO_FRAME_BINARIO = 9999;
            public const int TAM_BUFFER_PADRAO = 24000;

            public const int QTD_CHAR_LEGENDA_PESO_LIQUIDO = 15;
            public const int QTD_CHAR_ORDEM_CAMPOS_ETQ = 15;
            public const string ORDEM_DEFAULT_CAMPOS_ETQ = "0123456789AB";
            public const int QTD_CHAR_LEGENDA_PRECO = 6;
            public const int QTDE_CHAR_DESCRICAO_GLACIADOS = 11;
            public const int QTDE_CHAR_LINK_QRCODE = 70;
            public const int QTD_MAX_CAMPOS_CODE_128 = 20;

        }
        /// <summary>
        /// Per-transmission flags and counters; of these, only TX_LIMPAR_IMAGEM is written in this
        /// file, by MontaBufferLimparImagem.
        /// </summary>
        public struct ControleTransmissao
        {
            public bool PREPARAR_TX_ITEM_COMPLETO;
            public bool PREPARAR_TX_IE_COMPLETA;
            public bool PREPARAR_TX_IN_COMPLETA;
            public bool PREPARAR_TX_FORN_COMPLETO;
            public bool PREPARAR_TX_CONS_COMPLETA;
            public bool PREPARAR_TX_FRAC_COMPLETO;
            public bool PREPARAR_TX_CE1_COMPLETO;
            public bool PREPARAR_TX_CE2_COMPLETO;
            public bool PREPARAR_TX_CE3_COMPLETO;
            public bool PREPARAR_TX_CE4_COMPLETO;
            public bool TX_LIMPAR_IMAGEM;
            public bool TX_NCARGA;
            public int QTD_DADOS_ALTERADOS;
        }

        #endregion

        #region Atributos

        /// <summary>
        /// Subscribers are stored in dje; MontaBufferTeclado raises them with a PedidoMessage built
        /// from Balanca, ObjetoBalanca and COM_MGV_TECLAS.
        /// </summary>
        public event PedidoHandler OnPedidoTeclado
        {
            add { dje += value; }
            remove { dje -= value; }
        }
        /// <summary>
        /// Returns the keyboard frames, or null in file mode; the keys come only from what event
        /// handlers put into TeclasBalanca during the call.
        /// </summary>
        public List<byte[]> MontaBufferTeclado()
        {
            PreparaControleTransmissao();

            // Cleared before the event so a list from an earlier call is never reused; if no
            // handler sets it, the list stays null and the code below treats that as no keys
            // supplied.
            TeclasBalanca = null;

            if (dje != null)
            {
                OpcoesComunicacaoEnum opcaoTeclado = OpcoesComunicacaoEnum.COM_MGV_TECLAS;
                PedidoMessage msgMontaTecla = new PedidoMessage(Balanca, ref opcaoTeclado, this.ObjetoBalanca);
                dje(this, msgMontaTecla);
            }

            #region COMUNICACAO_VIA_ARQUIVO

            // File mode exports the keys instead of building frames, and returns null even when no
            // export handler is attached.
            if (ComunicacaoViaArquivo)
            {
                DadosExportacao dadosExportacao = null;

                if (this.TeclasBalanca != null)
                {

                    dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.TECLA, this.TeclasBalanca, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);

                }
                else //SOLICITACAO DE TODAS TECLAS
                {
                    // With no keys supplied, a single TeclaTO carrying the all-keys request code,
                    // with item, keyboard and layer set to 0, is exported as a request for every
                    // key.
                    List<AbstractTO> lTeclas = new List<AbstractTO>();

                    TeclaTO todasTeclas = new TeclaTO();
                    todasTeclas.Codigo = ConstantesComuns.ArquivoSolicitacaoTodasTeclas;
                    todasTeclas.CodItem = 0;
                    todasTeclas.CodTeclado = 0;
                    todasTeclas.LayerTeclado = 0;

                    lTeclas.Add(todasTeclas);

                    dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.TECLA, lTeclas, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);

                }

                if (_onPedidoExportacao != null)
                {
                    _onPedidoExportacao(this, dadosExportacao);
                }

                // Callers must handle null here, unlike network mode, which always returns a list.
                return null;

            }
            #endregion

            // Gives the builders an empty list instead of null when no handler supplied keys.
            if (this.TeclasBalanca == null)
                this.TeclasBalanca = new List<AbstractTO>();

            List<byte[]> lstRetorno = new List<byte[]>();

            // The layout follows PossuiTeclado60: the 60-key builder when it is set, otherwise the
            // 84-key builder.
            if (this.PossuiTeclado60)
                lstRetorno.AddRange(MontaBufferTeclado60());
            else
                lstRetorno.AddRange(MontaBufferTeclado84());

            

            return lstRetorno;
        }

        /// <summary>
        /// Backed by djf; MontaBufferImagem sets it to null and then reads it back after raising
        /// OnPedidoImagem.
        /// </summary>
        public List<AbstractTO> ImagensBalanca { get => djf; set => djf = value; }

        public event PedidoHandler OnPedidoImagem
        {
            add { djg += value; }
            remove { djg -= value; }
        }
        /// <summary>
        /// Returns the image slot frames built from ImagensBalanca; in file mode it returns null
        /// only when at least one frame was built.
        /// </summary>
        public List<byte[]> MontaBufferImagem()
        {
            PreparaControleTransmissao();

            ImagensBalanca = null;

            if (djg != null)
            {
                OpcoesComunicacaoEnum opcaoDefault = OpcoesComunicacaoEnum.COM_MGV_IMG;

                PedidoMessage msgImg = new PedidoMessage(Balanca, ref opcaoDefault, this.ObjetoBalanca);

                djg(this, msgImg);
            }

            List<byte[]> result = new List<byte[]>();

            // With no images supplied, result stays empty and no slot is counted in HeaderFast.
            if (this.ImagensBalanca != null && this.ImagensBalanca.Count > 0)
            {
                result.AddRange(MontaBufferImagensBalanca());
            }

            #region COMUNICACAO_VIA_ARQUIVO
            // Each frame becomes one text line via ByteArrayToString; with zero frames no file is
            // written, no export is raised, and the empty list is returned below.
            if (ComunicacaoViaArquivo)
            {
                // Monta o arquivo, para enviar via FTP.
                StringBuilder sb = new StringBuilder();
                foreach (byte[] imagem in result)
                    sb.AppendLine(Alnolor.MGV7.Comuns.Utils.Funcoes.ByteArrayToString(imagem));

                if(result.Count > 0)
                {
                    File.WriteAllText(Alnolor.Componentes.Metodos.CompositeFullPath(this.PastaParaSalvarArquivosFTP, ConstantesComuns.ArquivoImportacaoImagem), sb.ToString());

                    if (_onPedidoExportacao != null)
                    {
                        DadosExportacao dados = new DadosExportacao(EntidadeExportacaoEnum.IMAGEM, ImagensBalanca, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);
                        _onPedidoExportacao(this, dados);
                    }

                    return null;
                }
            }

            #endregion

            return result;
        }

        /// <summary>
        /// Packs each image's rows into BUFFER_IMAGEM slots of at most 320 bytes of row data. Each
        /// slot is marshalled to bytes, passed to AdicionaDados and collected in the returned list.
        /// Numbering restarts at slot 1 for every image. Example: with 40-byte rows, eight rows
        /// fill 320 bytes; the ninth gives 40+320&gt;320, so slot 1 is closed with 8 lines and the
        /// ninth row opens slot 2.
        /// </summary>
        private List<byte[]> MontaBufferImagensBalanca()
        {
            Estruturas.BUFFER_IMAGEM slotImg;

            int slotsPreenchidos = 0;

            byte nFrame = 1;//numeração dos frames de imagem na memória
            byte nSequencia = 0;//número de sequência dos dados da imagem
            byte[] bLinhaImg;

            int offSetMax = 320;

            slotImg = new Estruturas.BUFFER_IMAGEM();
            // Set once up front so HeaderFast has the slot size even before any slot is accepted.
            HeaderFast.QtdCharFrameSlotsImagem = Marshal.SizeOf(typeof(Estruturas.BUFFER_IMAGEM));

            List<byte[]> lBufferImagem = new List<byte[]>();

            foreach (ImagemEtiquetaTO imgTO in this.ImagensBalanca)
            {
                nFrame = 1;
                nSequencia = 0;
                slotsPreenchidos = 0;
                foreach (byte[] linhaImg in imgTO.DadosTransmissao)
                {
                    // The slot is closed before it would overflow; a single row longer than 320
                    // bytes still reaches the copy below with an empty slot.
                    if (linhaImg.Length + slotsPreenchidos > offSetMax)
                    {
                        slotImg.NumeroDoSlot = nFrame;
                        slotImg.NumeroDeLinhasDoFrame = nSequencia;

                        bLinhaImg = Metodos.StructureToByteArray(slotImg);

                        // Only an accepted slot increments SlotsImagemTransmitir, but the bytes
                        // are added to lBufferImagem either way.
                        if (AdicionaDados(bLinhaImg, false, 0))
                        {
                            HeaderFast.SlotsImagemTransmitir++;
                            HeaderFast.QtdCharFrameSlotsImagem = Marshal.SizeOf(typeof(Estruturas.BUFFER_IMAGEM));
                        }

                        lBufferImagem.Add(bLinhaImg);

                        // The next slot of the same image gets the next number, and its line count
                        // and fill offset start from zero.
                        nFrame++;
                        nSequencia = 0;
                        slotsPreenchidos = 0;

                    }

                    // Opening a new slot: marshalling an all-NUL buffer into the struct clears
                    // every field and array left from the previous slot before the header fields
                    // are set.
                    if (slotsPreenchidos == 0)
                    {
                        byte[] bBuffer = new byte[Marshal.SizeOf(typeof(Estruturas.BUFFER_IMAGEM))];

                        Alnolor.Componentes.Metodos.MemSet(bBuffer, (byte)CONSTANTES.NULO);

                        object o = slotImg;
                        Metodos.ByteArrayToStructure(bBuffer, ref o);
                        slotImg = (Estruturas.BUFFER_IMAGEM)o;

                        // The first two bytes of BitConverter's output (the low-order bytes on a
                        // little-endian machine) are copied, then passed through
                        // InverteBytesSequencia; PosX and PosY below follow the same steps.
                        Buffer.BlockCopy(BitConverter.GetBytes(imgTO.ImagemCodigo), 0, slotImg.CodigoImagem, 0, 2);
                        InverteBytesSequencia(ref slotImg.CodigoImagem);

                        Buffer.BlockCopy(BitConverter.GetBytes(imgTO.PosX), 0, slotImg.PosicaoX, 0, 2);
                        InverteBytesSequencia(ref slotImg.PosicaoX);

                        Buffer.BlockCopy(BitConverter.GetBytes(imgTO.PosY), 0, slotImg.PosicaoY, 0, 2);
                        InverteBytesSequencia(ref slotImg.PosicaoY);

                        // Taken from the first row placed in the slot; later rows in the same slot
                        // do not change it.
                        slotImg.NumeroDeBytesEmCadaLinha = (byte)linhaImg.Length;
                    }

                    // Rows are laid end to end: with 40-byte rows the third one lands at offset
                    // 80.
                    Buffer.BlockCopy(linhaImg, 0, slotImg.Imagem, slotsPreenchidos, linhaImg.Length);
                    slotsPreenchidos += linhaImg.Length;

                    nSequencia++;
                }

                // Flushes the last partly filled slot; an image with no rows produces no slot at
                // all.
                if (slotsPreenchidos > 0)
                {
                    slotImg.NumeroDoSlot = nFrame;
                    slotImg.NumeroDeLinhasDoFrame = nSequencia;

                    bLinhaImg = Metodos.StructureToByteArray(slotImg);

                    if (AdicionaDados(bLinhaImg, false, 0))
                    {
                        HeaderFast.SlotsImagemTransmitir++;
                        HeaderFast.QtdCharFrameSlotsImagem = Marshal.SizeOf(typeof(Estruturas.BUFFER_IMAGEM));
                    }

                    lBufferImagem.Add(bLinhaImg);
                }
            }

            return lBufferImagem;
        }
        /// <summary>
        /// Only sets flags and returns nothing; in file mode it also writes a marker file whose
        /// content is the current time as text.
        /// </summary>
        public void MontaBufferLimparImagem()
        {
            HeaderFast.LimparImagens = true;

            _controleTransmissao.TX_LIMPAR_IMAGEM = true;

            if (ComunicacaoViaArquivo)
            {
                // Monta o arquivo, para enviar via FTP.
                File.WriteAllText(Alnolor.Componentes.Metodos.CompositeFullPath(this.PastaParaSalvarArquivosFTP, ConstantesComuns.ArquivoLimpezaImagens), DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Resets transmission control and returns an empty list whatever opcaoComunicacao is.
        /// </summary>
        public List<byte[]> MontaBufferSom(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            PreparaControleTransmissao();

            List<byte[]> retorno = new List<byte[]>();

            return retorno;
        }
        #endregion

        /// <summary>
        /// Only when PodeAtualizarFirmware is set, this reads the loader file (if PrecisaLoader) or
        /// the firmware file into dcw. It sends dcw chunk by chunk, setting HeaderFast per frame
        /// before AdicionaDados, and PreparaDadoParaTx marks the last frame. Any exception is
        /// logged as an error, and the frames built up to that point are returned.
        /// </summary>
        public List<byte[]> MontaBufferFirmwareBalanca()
        {
            byte[] bBufferTemp;
            int i, qtdDeFramesFirm;

            List<byte[]> lBufferAtualizacaoFirmwareBalanca = new List<byte[]>();

            try
            {

				if (this.PodeAtualizarFirmware)
				{
                    var arquivoFirmWare = string.Empty;
                    // PARA ATUALIZAR O FIRMWARE DA BALANÇA HÁ NECESSIDADE DE TRANSMITIR O LOADER
                    if (PrecisaLoader)
                    {
                        arquivoFirmWare = System.IO.Path.Combine(this.PastaFirmware, this.ArquivoLoaderBalanca);
						GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, new Exception(
							   string.Format("Atualizacao De Firmware Balanca {0}: Enviando Loader Para Atualização", Balanca)),
								 GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Auditoria);
                    }
                    else
                    {
                        arquivoFirmWare = System.IO.Path.Combine(this.PastaFirmware, this.ArquivoFirmwareBalanca);
                    }

                    string retorno;

                    // Any non-empty text in retorno is logged as an audit entry; the code then
                    // reads dcw.Length without a null check.
                    this.dcw = cloud.zalvivik.comuns.arquivo.Firmware.ObtemFimwareBalanca(arquivoFirmWare, out retorno);

                    if (!string.IsNullOrEmpty(retorno))
                    {
                        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, new Exception(retorno),
                              GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Auditoria);
                    }

                    if (this.dcw.Length != 0)
                    {
                        // Payload per frame is the frame size minus the header and the correction
                        // bytes. Example: a payload of 1000 bytes and a 2500-byte file give
                        // 2500/1000 = 2 with remainder 500, so 3 frames.
                        var qtdPorFrame = this.TamanhoFrameTX - this.HeaderFast.QuantidadeBytesHeader() - HeaderFast.CorrecaoBytesPalavraConhecida;

                        bBufferTemp = new byte[qtdPorFrame];

                        qtdDeFramesFirm = this.dcw.Length / qtdPorFrame;

                        if ((this.dcw.Length % qtdPorFrame) != 0)
                            qtdDeFramesFirm++;

                        var hardKey = string.Empty;

                        if (this.AtualizacaoFirmwareViaFenleLor)
                        {
                            // ATUALIZAÇÃO VIA FENLELOR
                            hardKey = this.DescricaoHardKeyFirmWareViaFenleLor.NullAsString();
                        }
                        else
                        {
                            // ATUALIZAÇÃO VIA QUERYFIRST
                            hardKey = cloud.zalvivik.comuns.arquivo.Firmware.ObtemIdentificacaoHKFirware();
                        }

                        // With an empty hard-key value no frame is built and an empty list is
                        // returned, without a log entry.
                        if (hardKey != string.Empty)
                        {
                            for (i = 0; i < qtdDeFramesFirm; i++)
                            {
                                if (i == qtdDeFramesFirm - 1)
                                    this.HeaderFast.PosicaoFrameBinario = CONSTANTES.ULTIMO_FRAME_BINARIO;
                                else
                                    this.HeaderFast.PosicaoFrameBinario = i + 1;

                                // Only the last chunk is shorter: in the example above, the third
                                // pass shrinks the buffer to the 500 bytes left.
                                if (this.dcw.Length < bBufferTemp.Length)
                                    Array.Resize(ref bBufferTemp, this.dcw.Length);

                                // Written into the shared header before this frame's AdicionaDados
                                // call; the next pass overwrites them.
                                this.HeaderFast.QtdBytesArquivo = bBufferTemp.Length;
                                this.HeaderFast.IdentificacaoHK = hardKey;

                                // Takes the head of dcw, shifts the rest down to index 0 and
                                // shrinks dcw, so each pass reads from offset 0 and dcw is empty
                                // after the last frame.
                                Buffer.BlockCopy(this.dcw, 0, bBufferTemp, 0, bBufferTemp.Length);
                                Buffer.BlockCopy(this.dcw, bBufferTemp.Length, this.dcw, 0, this.dcw.Length - bBufferTemp.Length);
                                Array.Resize(ref this.dcw, this.dcw.Length - bBufferTemp.Length);

                                // Cloned because bBufferTemp is reused and overwritten on the next
                                // pass; without the clone, every list entry would be the same
                                // array.
                                lBufferAtualizacaoFirmwareBalanca.Add((byte[])bBufferTemp.Clone());
                                // PreparaDadoParaTx runs only when AdicionaDados accepts the
                                // chunk, with true on the last frame only.
                                if (AdicionaDados(bBufferTemp))
                                    PreparaDadoParaTx((i == (qtdDeFramesFirm - 1)));
                            }
                        }
                    }
                    else
                    {
                        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, new Exception(String.Format("O Arquivo {0} Para Atualização No Firmware Da Balanca Não Foi Encontrado.", arquivoFirmWare)),
                                   GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Auditoria);
                    }
				}
            }

            catch (Exception ex)
            {
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex,
                         GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro);
            }

            return lBufferAtualizacaoFirmwareBalanca;
        }

        /// <summary>
        /// Works the same way as MontaBufferFirmwareBalanca, except that it needs
        /// PodeAtualizarDisplay, always reads ArquivoFirmwareDisplay (never a loader) and consumes
        /// dcx instead of dcw.
        /// </summary>
        public List<byte[]> MontaBufferDisplayBalanca()
        {
            byte[] bBufferTemp;
            int i, qtdDeFramesDisp;

            List<byte[]> lBufferAtualizacaoDisplayBalanca = new List<byte[]>();

            try
            {
                if (this.PodeAtualizarDisplay)
                {
                    var nomeArquivo = System.IO.Path.Combine(this.PastaFirmware, this.ArquivoFirmwareDisplay);

                    string retorno;

                    this.dcx = cloud.zalvivik.comuns.arquivo.Firmware.ObtemFimwareDisplay(nomeArquivo, out retorno);

                    if (!string.IsNullOrEmpty(retorno))
                    {
                        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, new Exception(retorno),
                              GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Auditoria);
                    }

                    if (this.dcx.Length != 0)
                    {
                        var qtdPorFrame = this.TamanhoFrameTX - this.HeaderFast.QuantidadeBytesHeader() - HeaderFast.CorrecaoBytesPalavraConhecida;

                        bBufferTemp = new byte[qtdPorFrame];

                        qtdDeFramesDisp = this.dcx.Length / qtdPorFrame;

                        if ((this.dcx.Length % qtdPorFrame) != 0)
                        {
                            qtdDeFramesDisp++;
                        }

                        var hardKey = string.Empty;

                        if (this.AtualizacaoFirmwareViaFenleLor)
                        {
                            hardKey = this.DescricaoHardKeyFirmWareViaFenleLor.NullAsString();
                        }
                        else
                        {
                            hardKey = cloud.zalvivik.comuns.arquivo.Firmware.ObtemIdentificacaoHKFirware();
                        }

                        if (hardKey != string.Empty)
                        {
                            for (i = 0; i < qtdDeFramesDisp; i++)
                            {
                                if (i == (qtdDeFramesDisp - 1))
                                    this.HeaderFast.PosicaoFrameBinario = CONSTANTES.ULTIMO_FRAME_BINARIO;
                                else
                                    this.HeaderFast.PosicaoFrameBinario = i + 1;

                                if (this.dcx.Length < bBufferTemp.Length)
                                    Array.Resize(ref bBufferTemp, this.dcx.Length);

                                this.HeaderFast.QtdBytesArquivo = bBufferTemp.Length;
                                this.HeaderFast.IdentificacaoHK = hardKey;

                                Buffer.BlockCopy(this.dcx, 0, bBufferTemp, 0, bBufferTemp.Length);
                                Buffer.BlockCopy(this.dcx, bBufferTemp.Length, this.dcx, 0, this.dcx.Length - bBufferTemp.Length);
                                Array.Resize(ref this.dcx, this.dcx.Length - bBufferTemp.Length);

                                lBufferAtualizacaoDisplayBalanca.Add((byte[])bBufferTemp.Clone());

                                if (AdicionaDados(bBufferTemp))
                                    PreparaDadoParaTx((i == (qtdDeFramesDisp - 1)));
                            }
                        }
                    }
                    else
                    {
                        // Unlike the firmware builder, this message names ArquivoFirmwareDisplay
                        // itself, not the combined path in nomeArquivo.
                        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, new Exception(string.Format("O Arquivo {0} Para Atualização No Firmware Da Balanca Não Foi Encontrado.", ArquivoFirmwareDisplay)),
                                GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Auditoria);
                    }

                }

            }

            catch (Exception ex)
            {
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex,
                         GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro);
            }

            return lBufferAtualizacaoDisplayBalanca;
        }
        #endregion
    }

	#endregion

}
