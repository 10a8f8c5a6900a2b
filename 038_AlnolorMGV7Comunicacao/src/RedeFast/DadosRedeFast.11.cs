using cloud.zalvivik.comuns;
using Newtonsoft.Json;
using System;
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

            public const char VALOR_BYTE_SENHA_DEFAULT = '0';
            public const char VALOR_BYTE_SENHA_OPERADOR_DEFAULT = '$';
            public const char VALOR_BYTE_CODIGO_DEFAULT = '0';
            public const char BRANCO = ' ';
            public const char NULO = '\0';
            public const int NUM_BYTES_UNIDADE_MONETARIA = 4;
            public const string FORMATO_2B = "{0:00}";
            public const string FORMATO_3B = "{0:000}";
            public const string FORMATO_4B = "{0:0000}";
            public const string FORMATO_5B = "{0:00000}";
            public const string FORMATO_6B = "{0:000000}";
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

        public event PedidoHandler OnPedidoTeclado
        {
            add { dje += value; }
            remove { dje -= value; }
        }
        public List<byte[]> MontaBufferTeclado()
        {
            PreparaControleTransmissao();

            TeclasBalanca = null;

            if (dje != null)
            {
                OpcoesComunicacaoEnum opcaoTeclado = OpcoesComunicacaoEnum.COM_MGV_TECLAS;
                PedidoMessage msgMontaTecla = new PedidoMessage(Balanca, ref opcaoTeclado, this.ObjetoBalanca);
                dje(this, msgMontaTecla);
            }

            #region COMUNICACAO_VIA_ARQUIVO

            if (ComunicacaoViaArquivo)
            {
                DadosExportacao dadosExportacao = null;

                if (this.TeclasBalanca != null)
                {

                    dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.TECLA, this.TeclasBalanca, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);

                }
                else //SOLICITACAO DE TODAS TECLAS
                {
                    List<AbstractTO> lTeclas = new List<AbstractTO>();

                    TeclaTO todasTeclas = new TeclaTO();
                    todasTeclas.Codigo = ConstantesComuns.ArquivoSolicitacaoTodasTeclas;
                    todasTeclas.CodItem = 0;
                    todasTeclas.CodTeclado = 0;
                    todasTeclas.LayerTeclado = 0;

                    lTeclas.Add(todasTeclas);

                    dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.TECLA, lTeclas, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);

                }

                if (dhk != null)
                {
                    dhk(this, dadosExportacao);
                }

                return null;

            }
            #endregion

            if (this.TeclasBalanca == null)
                this.TeclasBalanca = new List<AbstractTO>();

            List<byte[]> lstRetorno = new List<byte[]>();

            if (this.PossuiTeclado60)
                lstRetorno.AddRange(MontaBufferTeclado60());
            else
                lstRetorno.AddRange(MontaBufferTeclado84());

            

            return lstRetorno;
        }

        public List<AbstractTO> ImagensBalanca { get => djf; set => djf = value; }

        public event PedidoHandler OnPedidoImagem
        {
            add { djg += value; }
            remove { djg -= value; }
        }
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

            if (this.ImagensBalanca != null && this.ImagensBalanca.Count > 0)
            {
                result.AddRange(MontaBufferImagensBalanca());
            }

            #region COMUNICACAO_VIA_ARQUIVO
            if (ComunicacaoViaArquivo)
            {
                // Monta o arquivo, para enviar via FTP, conforme JIRA GRPRIXI-441.
                StringBuilder sb = new StringBuilder();
                foreach (byte[] imagem in result)
                    sb.AppendLine(Alnolor.MGV7.Comuns.Utils.Funcoes.ByteArrayToString(imagem));

                if(result.Count > 0)
                {
                    File.WriteAllText(Alnolor.Componentes.Metodos.CompositeFullPath(this.PastaParaSalvarArquivosFTP, ConstantesComuns.ArquivoImportacaoImagem), sb.ToString());

                    if (dhk != null)
                    {
                        DadosExportacao dados = new DadosExportacao(EntidadeExportacaoEnum.IMAGEM, ImagensBalanca, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);
                        dhk(this, dados);
                    }

                    return null;
                }
            }

            #endregion

            return result;
        }

        private List<byte[]> MontaBufferImagensBalanca()
        {
            FrameSlotsImagem slotImg;

            int slotsPreenchidos = 0;

            byte nFrame = 1;//numeração dos frames de imagem na memória
            byte nSequencia = 0;//número de sequência dos dados da imagem
            byte[] bLinhaImg;

            int offSetMax = 320;

            slotImg = new FrameSlotsImagem();
            HeaderFast.QtdCharFrameSlotsImagem = Marshal.SizeOf(typeof(FrameSlotsImagem));

            List<byte[]> lBufferImagem = new List<byte[]>();

            foreach (ImagemEtiquetaTO imgTO in this.ImagensBalanca)
            {
                nFrame = 1;
                nSequencia = 0;
                slotsPreenchidos = 0;
                foreach (byte[] linhaImg in imgTO.DadosTransmissao)
                {
                    if (linhaImg.Length + slotsPreenchidos > offSetMax)
                    {
                        slotImg.N_FRAME_IMG = nFrame;
                        slotImg.N_SEQ_IMG = nSequencia;

                        bLinhaImg = Metodos.StructureToByteArray(slotImg);

                        if (PreparaEnvioDesteFrame(bLinhaImg, false, 0))
                        {
                            HeaderFast.SlotsImagemTransmitir++;
                            HeaderFast.QtdCharFrameSlotsImagem = Marshal.SizeOf(typeof(FrameSlotsImagem));
                        }

                        lBufferImagem.Add(bLinhaImg);

                        nFrame++;
                        nSequencia = 0;
                        slotsPreenchidos = 0;

                    }

                    if (slotsPreenchidos == 0)
                    {
                        byte[] bBuffer = new byte[Marshal.SizeOf(typeof(FrameSlotsImagem))];

                        Alnolor.Componentes.Metodos.MemSet(bBuffer, (byte)CONSTANTES.NULO);

                        object o = slotImg;
                        Metodos.ByteArrayToStructure(bBuffer, ref o);
                        slotImg = (FrameSlotsImagem)o;

                        Buffer.BlockCopy(BitConverter.GetBytes(imgTO.ImagemCodigo), 0, slotImg.COD_IMG, 0, 2);
                        InverteBytesSequencia(ref slotImg.COD_IMG);

                        Buffer.BlockCopy(BitConverter.GetBytes(imgTO.PosX), 0, slotImg.POS_X_IMAGEM, 0, 2);
                        InverteBytesSequencia(ref slotImg.POS_X_IMAGEM);

                        Buffer.BlockCopy(BitConverter.GetBytes(imgTO.PosY), 0, slotImg.POS_Y_IMAGEM, 0, 2);
                        InverteBytesSequencia(ref slotImg.POS_Y_IMAGEM);

                        slotImg.N_BYTES_LINHA = (byte)linhaImg.Length;
                    }

                    Buffer.BlockCopy(linhaImg, 0, slotImg.LINHAS_IMG, slotsPreenchidos, linhaImg.Length);
                    slotsPreenchidos += linhaImg.Length;

                    nSequencia++;
                }

                if (slotsPreenchidos > 0)
                {
                    slotImg.N_FRAME_IMG = nFrame;
                    slotImg.N_SEQ_IMG = nSequencia;

                    bLinhaImg = Metodos.StructureToByteArray(slotImg);

                    if (PreparaEnvioDesteFrame(bLinhaImg, false, 0))
                    {
                        HeaderFast.SlotsImagemTransmitir++;
                        HeaderFast.QtdCharFrameSlotsImagem = Marshal.SizeOf(typeof(FrameSlotsImagem));
                    }

                    lBufferImagem.Add(bLinhaImg);
                }
            }

            return lBufferImagem;
        }
        public void MontaBufferLimparImagem()
        {
            HeaderFast.LimparImagens = true;

            dcv.TX_LIMPAR_IMAGEM = true;

            if (ComunicacaoViaArquivo)
            {
                // Monta o arquivo, para enviar via FTP, conforme JIRA GRPRIXI-441.
                File.WriteAllText(Alnolor.Componentes.Metodos.CompositeFullPath(this.PastaParaSalvarArquivosFTP, ConstantesComuns.ArquivoLimpezaImagens), DateTime.Now.ToString());
            }
        }

        public List<byte[]> MontaBufferSom(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            PreparaControleTransmissao();

            List<byte[]> retorno = new List<byte[]>();

            return retorno;
        }
        #endregion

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

                    this.dcw = cloud.zalvivik.comuns.arquivo.Firmware.ObtemFimwareBalanca(arquivoFirmWare, out retorno);

                    if (!string.IsNullOrEmpty(retorno))
                    {
                        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, new Exception(retorno),
                              GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Auditoria);
                    }

                    if (this.dcw.Length != 0)
                    {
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

                        if (hardKey != string.Empty)
                        {
                            for (i = 0; i < qtdDeFramesFirm; i++)
                            {
                                if (i == qtdDeFramesFirm - 1)
                                    this.HeaderFast.PosicaoFrameBinario = CONSTANTES.ULTIMO_FRAME_BINARIO;
                                else
                                    this.HeaderFast.PosicaoFrameBinario = i + 1;

                                if (this.dcw.Length < bBufferTemp.Length)
                                    Array.Resize(ref bBufferTemp, this.dcw.Length);

                                this.HeaderFast.QtdBytesArquivo = bBufferTemp.Length;
                                this.HeaderFast.IdentificacaoHK = hardKey;

                                Buffer.BlockCopy(this.dcw, 0, bBufferTemp, 0, bBufferTemp.Length);
                                Buffer.BlockCopy(this.dcw, bBufferTemp.Length, this.dcw, 0, this.dcw.Length - bBufferTemp.Length);
                                Array.Resize(ref this.dcw, this.dcw.Length - bBufferTemp.Length);

                                lBufferAtualizacaoFirmwareBalanca.Add(bBufferTemp);
                                if (PreparaEnvioDesteFrame(bBufferTemp))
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

        public List<byte[]> MontaBufferDisplayBalanca()
        {
            byte[] bBufferTemp;
            int i, qtdDeFramesDisp;

            List<byte[]> lBufferAtualizacaoDisplayBalanca = new List<byte[]>();

            try
            {
                if (this.PodeAtualizarDisplay)
                {
                    var nomeArquivo = System.IO.Path.Combine(this.PastaFirmware, this.ArquivoFirmwareBalanca);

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

                                lBufferAtualizacaoDisplayBalanca.Add(bBufferTemp);

                                if (PreparaEnvioDesteFrame(bBufferTemp))
                                    PreparaDadoParaTx((i == (qtdDeFramesDisp - 1)));
                            }
                        }
                    }
                    else
                    {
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

	#region PREPARA COMUNICAÇÃO 7

	public static partial class FormatacaoPrix
    {
        private static byte[] bufferEntrada = new byte[24010];
        private static byte[] bufferSaida = new byte[24010];
        private static ulong totalBytesLidos, totalBytesGravados;
        private static char caractereAtual;

        private static long TamanhoRegistroEmWords()
        {
            return Marshal.SizeOf(typeof(RegistroPrix)) / 2;
        }
        private static readonly byte[] bytesControle = new byte[] { 0x03, 0x04 };
        private static long TamanhoCabecalhoEmWords()
        {
            return Marshal.SizeOf(typeof(CabecalhoSecoesPrix)) / 2;
        }
        private static short[] dadosCabecalho = new short[TamanhoCabecalhoEmWords()];
        private static short[] dadosRegistro = new short[TamanhoRegistroEmWords()];
        private static int TamanhoFramePrix()
        {
            return Marshal.SizeOf(typeof(FramePrix));
        }
        private static int TamanhoBlocoPrix()
        {
            return Marshal.SizeOf(typeof(BlocoPrix));
        }
        private static int TamanhoSlotPrix()
        {
            return Marshal.SizeOf(typeof(SlotPrix));
        }
        private static int TamanhoFaixaPrix()
        {
            return Marshal.SizeOf(typeof(FaixaPrix));
        }
        private static unsafe void CopiaBlocos(ref byte* destino, ref byte* origem, CabecalhoSecoesPrix* cabecalho)
        {
            int tamanho = cabecalho->QtdBlocos * cabecalho->TamanhoBloco;
            CopiaMemoria(destino, origem, tamanho);
            origem += tamanho;
            destino += tamanho;
            totalBytesGravados += (ulong)tamanho;
        }
        private static unsafe bool CopiaCabecalho(ref byte* destino, ref byte* origem, CabecalhoSecoesPrix* cabecalho)
        {
            bool copiado = false;
            try
            {
                CopiaMemoria(destino, origem, (int)cabecalho->TamanhoCabecalho);
                origem += cabecalho->TamanhoCabecalho;
                destino += cabecalho->TamanhoCabecalho;
                totalBytesGravados += (ulong)cabecalho->TamanhoCabecalho;
                copiado = true;
            }
            catch
            {
                copiado = false;
            }
            return copiado;
        }
        private static unsafe void CopiaDados(ref byte* destino, ref byte* origem, CabecalhoSecoesPrix* cabecalho)
        {
            CopiaMemoria(destino, origem, (int)cabecalho->TamanhoDados);
            origem += cabecalho->TamanhoDados;
            destino += cabecalho->TamanhoDados;
            totalBytesGravados += (ulong)cabecalho->TamanhoDados;
        }
        private static unsafe void CopiaRegistros(ref byte* destino, ref byte* origem, CabecalhoSecoesPrix* cabecalho)
        {
            int tamanho = cabecalho->QtdRegistros * cabecalho->TamanhoRegistro;
            CopiaMemoria(destino, origem, tamanho);
            origem += tamanho;
            destino += tamanho;
            totalBytesGravados += (ulong)tamanho;
        }
        private static void ConverteAsciiParaBcd(byte[] origem, byte[] destino, int tamanho)
        {
            int qtdBytesBcd = (int)Math.Ceiling(tamanho / 2.0);
            if (origem.Take(tamanho).Any(ByteValidoParaBcd))
            {
                origem.AsciiToBcd(qtdBytesBcd, destino);
            }
            else
            {
                FormatacaoPrix.PreencheMemoria(destino, byte.MaxValue, qtdBytesBcd);
            }
        }
        private static bool BitDoisDesligado(byte valor)
        {
            return (valor >> 2 & 1) == 0;
        }
        private static unsafe void CopiaMemoria(byte* destino, byte* origem, int tamanho)
        {
            byte* ponteiroOrigem = origem;
            byte* ponteiroDestino = destino;
            for (int indice = 0; indice < tamanho; indice++)
            {
                *ponteiroDestino = *ponteiroOrigem;
                ponteiroDestino++;
                ponteiroOrigem++;
            }
        }
        private static unsafe void CopiaMemoria(byte[] destino, byte* origem, int tamanho)
        {
            byte* ponteiroOrigem = origem;
            for (int indice = 0; indice < tamanho; indice++)
            {
                destino[indice] = *ponteiroOrigem;
                ponteiroOrigem++;
            }
        }
        private static unsafe void CopiaMemoria(byte* destino, byte[] origem, int tamanho)
        {
            byte* ponteiroDestino = destino;
            for (int indice = 0; indice < tamanho; indice++)
            {
                *ponteiroDestino = origem[indice];
                ponteiroDestino++;
            }
        }
        private static unsafe void PreencheMemoria(byte* destino, byte valor, int tamanho)
        {
            byte* ponteiroDestino = destino;
            for (int indice = 0; indice < tamanho; indice++)
            {
                *ponteiroDestino = valor;
                ponteiroDestino++;
            }
        }
        private static void PreencheMemoria(byte[] destino, byte valor, int tamanho)
        {
            for (int indice = 0; indice < tamanho; indice++)
            {
                destino[indice] = valor;
            }
        }
        private static void GravaLogBuffer(byte[] buffer, int balanca, int tamanho, string arquivo)
        {
        }
        public static void LimpaArquivoLog(int Balanca, string narquivo)
        {
        }
        private static unsafe int ConverteCodigoAsciiParaInteiro(byte* origem, byte* destino)
        {
            byte* ponteiroOrigem = origem;
            byte* ponteiroDestino = destino;
            byte[] digitos = new byte[7];
            FormatacaoPrix.PreencheMemoria(digitos, 0, 7);
            FormatacaoPrix.CopiaMemoria(digitos, ponteiroOrigem, 6);
            int codigo = Convert.ToInt32(digitos.ConvertByteListToString());
            digitos = BitConverter.GetBytes(codigo);
            FormatacaoPrix.CopiaMemoria(ponteiroDestino, digitos, 4);
            return codigo;
        }
    }

    public static partial class FormatacaoPrixH6
    {
        private static byte[] bufferEntrada = new byte[24010];
        private static byte[] bufferSaida = new byte[24010];
        private static int[] dadosCabecalho = new int[TamanhoCabecalhoEmInts()];
        private static ulong totalBytesLidos, totalBytesGravados;
        private static char caractereAtual;
        private static long TamanhoCabecalhoEmInts()
        {
            return Marshal.SizeOf(typeof(CabecalhoSecoesPrixH6)) / (long)sizeof(int);
        }
        private static int TamanhoRegistroPrixH6()
        {
            return Marshal.SizeOf(typeof(RegistroPrixH6));
        }
        private static unsafe void CopiaBlocos(ref byte* destino, ref byte* origem, CabecalhoSecoesPrixH6* cabecalho)
        {
            int tamanho = cabecalho->QtdBlocos * cabecalho->TamanhoBloco;
            CopiaMemoria(destino, origem, tamanho);
            origem += tamanho;
            destino += tamanho;
            totalBytesGravados += (ulong)tamanho;
        }
        private static unsafe bool CopiaCabecalho(ref byte* destino, ref byte* origem, CabecalhoSecoesPrixH6* cabecalho)
        {
            bool copiado = false;
            try
            {
                CopiaMemoria(destino, origem, cabecalho->TamanhoCabecalho);
                origem += cabecalho->TamanhoCabecalho;
                destino += cabecalho->TamanhoCabecalho;
                totalBytesGravados += (ulong)cabecalho->TamanhoCabecalho;
                copiado = true;
            }
            catch
            {
                copiado = false;
            }
            return copiado;
        }
        private static unsafe void CopiaDados(ref byte* destino, ref byte* origem, CabecalhoSecoesPrixH6* cabecalho)
        {
            CopiaMemoria(destino, origem, cabecalho->TamanhoDados);
            origem += cabecalho->TamanhoDados;
            destino += cabecalho->TamanhoDados;
            totalBytesGravados += (ulong)cabecalho->TamanhoDados;
        }
        private static unsafe void CopiaRegistros(ref byte* destino, ref byte* origem, CabecalhoSecoesPrixH6* cabecalho)
        {
            int tamanho = cabecalho->QtdRegistros * cabecalho->TamanhoRegistro;
            CopiaMemoria(destino, origem, tamanho);
            origem += tamanho;
            destino += tamanho;
            totalBytesGravados += (ulong)tamanho;
        }
        private static unsafe void ConverteCodigos(ref byte* destino, ref byte* origem, CabecalhoSecoesPrixH6* cabecalho)
        {
            for (int indice = 0; indice < cabecalho->QtdCodigos; indice++)
            {
                Alnolor.Componentes.Metodos.AsciiToBcdInv(origem, 3, destino);
                origem += 6;
                destino += 3;
            }
            totalBytesGravados += (ulong)(3 * cabecalho->QtdCodigos);
        }
        private static unsafe void CopiaMemoria(byte* destino, byte* origem, int tamanho)
        {
            byte* ponteiroOrigem = origem;
            byte* ponteiroDestino = destino;
            for (int indice = 0; indice < tamanho; indice++)
            {
                *ponteiroDestino = *ponteiroOrigem;
                ponteiroDestino++;
                ponteiroOrigem++;
            }
        }
        private static unsafe void CopiaMemoria(byte[] destino, byte* origem, int tamanho)
        {
            byte* ponteiroOrigem = origem;
            for (int indice = 0; indice < tamanho; indice++)
            {
                destino[indice] = *ponteiroOrigem;
                ponteiroOrigem++;
            }
        }
        private static unsafe void CopiaMemoria(byte* destino, byte[] origem, int tamanho)
        {
            byte* ponteiroDestino = destino;
            for (int indice = 0; indice < tamanho; indice++)
            {
                *ponteiroDestino = origem[indice];
                ponteiroDestino++;
            }
        }
        private static unsafe void PreencheMemoria(byte* destino, byte valor, int tamanho)
        {
            byte* ponteiroDestino = destino;
            for (int indice = 0; indice < tamanho; indice++)
            {
                *ponteiroDestino = valor;
                ponteiroDestino++;
            }
        }
        private static void PreencheMemoria(byte[] destino, byte valor, int tamanho)
        {
            for (int indice = 0; indice < tamanho; indice++)
            {
                destino[indice] = valor;
            }
        }
        private static unsafe int ConverteCodigoAsciiParaInteiro(byte* origem, byte* destino)
        {
            byte* ponteiroOrigem = origem;
            byte* ponteiroDestino = destino;
            byte[] digitos = new byte[7];
            FormatacaoPrixH6.PreencheMemoria(digitos, 0, 7);
            FormatacaoPrixH6.CopiaMemoria(digitos, ponteiroOrigem, 6);
            int codigo = Convert.ToInt32(digitos.ConvertByteListToString());
            digitos = BitConverter.GetBytes(codigo);
            FormatacaoPrixH6.CopiaMemoria(ponteiroDestino, digitos, 4);
            return codigo;
        }
        private static unsafe int ConverteCodigoAscii(byte* origem)
        {
            byte* ponteiroOrigem = origem;
            byte[] digitos = new byte[7];
            FormatacaoPrixH6.PreencheMemoria(digitos, 0, 7);
            FormatacaoPrixH6.CopiaMemoria(digitos, ponteiroOrigem, 6);
            return Convert.ToInt32(digitos.ConvertByteListToString());
        }
        private static void GravaLogBuffer(byte[] buffer, int balanca, int tamanho, string arquivo)
        {
        }
        public static void LimpaArquivoLog(int Balanca, string narquivo)
        {
        }
    }
	#endregion
}
