/*
 * Splits a scale firmware (or loader) file and a display firmware file into fixed-size frames for
 * transmission, and holds constants and a transmission-control struct used by the class. Each
 * builder reads the whole file into a class field and computes the block size as the TX frame size
 * minus the header bytes and a correction. It then repeatedly takes the front block, sets the
 * HeaderFast frame position, byte count and identification, and hands the block to AppendBuffer.
 * The field shrinks as blocks are removed, so it is empty after a full run. Each builder returns
 * copies of the frames built, which is an empty or partial list when a flag is off, the file is
 * empty, the identification is empty, or an exception is caught and logged.
 */
#region NameSpaces
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comunicacao;
#endregion

namespace Alnolor.MGV6.Comunicacao.RedeFast
{
	public partial class DadosRedeFast
	{
		/// <summary>
		/// Builds the scale firmware frames only when PodeAtualizarFirmware is set; otherwise it
		/// returns an empty list without logging.
		/// </summary>
		public List<byte[]> MontaBufferFirmwareBalanca()
		{
			byte[] bloco;
			int tamanhoBloco, quantidadeFrames;
			string mensagemLeitura;
			List<byte[]> frames = new List<byte[]>();
			try
			{
				if (PodeAtualizarFirmware)
				{
					string caminhoArquivo = string.Empty;
					// PrecisaLoader only picks the file name (loader or firmware); both paths
					// share the same folder under the common data area, and only the loader case
					// writes an informational log naming the scale.
					if (PrecisaLoader)
					{
						string[] partesCaminho = new string[5]
						{
							InfoProduto.AreaSalvacaoDadosComumInterop(),
							Path.DirectorySeparatorChar.ToString(),
							EmbeddedTextResources.GetString(-1740984007),
							Path.DirectorySeparatorChar.ToString(),
							ArquivoLoaderBalanca
						};
						caminhoArquivo = string.Concat(partesCaminho);
						GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, new Exception(string.Format(EmbeddedTextResources.GetString(-1740984483), Balanca)), GetType().ToString(), Logger.CategoriaLogAplicacao.InformacaoBasica);
					}
					else
					{
						string[] partesCaminho = new string[5]
						{
							InfoProduto.AreaSalvacaoDadosComumInterop(),
							Path.DirectorySeparatorChar.ToString(),
							EmbeddedTextResources.GetString(-1740984007),
							Path.DirectorySeparatorChar.ToString(),
							ArquivoFirmwareBalanca
						};
						caminhoArquivo = string.Concat(partesCaminho);
					}
					// The file goes into the bufferCabecalho field, which the loop below consumes;
					// a non-empty read message is only logged and does not stop processing.
					bufferCabecalho = ScaleFileLoader.ReadVerifiedFile(caminhoArquivo, out mensagemLeitura);
					if (!string.IsNullOrEmpty(mensagemLeitura))
					{
						GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, new Exception(mensagemLeitura), GetType().ToString(), Logger.CategoriaLogAplicacao.InformacaoBasica);
					}
					if (bufferCabecalho.Length != 0)
					{
						// Payload bytes per frame; e.g. if this gives 100, a 250-byte file yields
						// 250/100 = 2 plus one for the remainder of 50, so 3 frames.
						tamanhoBloco = TamanhoFrameTX - HeaderFast.QuantidadeBytesHeader() - HeaderFast.CorrecaoBytesPalavraConhecida;
						bloco = new byte[tamanhoBloco];
						quantidadeFrames = bufferCabecalho.Length / tamanhoBloco;
						if (bufferCabecalho.Length % tamanhoBloco != 0)
						{
							quantidadeFrames++;
						}
						string identificacaoHK;
						if (AtualizacaoFirmwareViaFenleLor)
						{
							identificacaoHK = Metodos.NullAsString(DescricaoHardKeyFirmWareViaFenleLor);
						}
						else
						{
							identificacaoHK = ScaleFileLoader.ReadScaleData();
						}
						// An empty identification ends the method with no frames and no log entry.
						if (identificacaoHK != String.Empty)
						{
							for (int i = 0; i < quantidadeFrames; i++)
							{
								// The last frame is marked with 9999, the same value as
								// CONSTANTES.ULTIMO_FRAME_BINARIO, instead of its sequence number;
								// in the 3-frame example the positions are 1, 2, 9999.
								if (i == quantidadeFrames - 1)
								{
									HeaderFast.PosicaoFrameBinario = 9999;
								}
								else
								{
									HeaderFast.PosicaoFrameBinario = i + 1;
								}
								// Only the final block can be shorter than the frame payload, so
								// bloco is shrunk just for that one (50 bytes in the example).
								if (bufferCabecalho.Length < bloco.Length)
								{
									Array.Resize(ref bloco, bufferCabecalho.Length);
								}
								// The header fields are set before AppendBuffer is called for this
								// block.
								HeaderFast.QtdBytesArquivo = bloco.Length;
								HeaderFast.IdentificacaoHK = identificacaoHK;
								Buffer.BlockCopy(bufferCabecalho, 0, bloco, 0, bloco.Length);
								// Shifts the unsent bytes to the front and then trims the tail, so
								// the next pass always copies from index 0.
								Buffer.BlockCopy(bufferCabecalho, bloco.Length, bufferCabecalho, 0, bufferCabecalho.Length - bloco.Length);
								Array.Resize(ref bufferCabecalho, bufferCabecalho.Length - bloco.Length);
								// A clone is stored because bloco is reused and overwritten on the
								// next pass.
								frames.Add((byte[])bloco.Clone());
								// PreparaDadoParaTx runs only when AppendBuffer returns true, and
								// is told whether this is the final frame.
								if (AppendBuffer(bloco))
								{
									PreparaDadoParaTx(i == quantidadeFrames - 1);
								}
							}
						}
					}
					else
					{
						GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, new Exception(string.Format(EmbeddedTextResources.GetString(-1740986194), caminhoArquivo)), GetType().ToString(), Logger.CategoriaLogAplicacao.InformacaoBasica);
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged as an error and the frames built so far are still
				// returned.
				GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, GetType().ToString(), Logger.CategoriaLogAplicacao.Erro);
			}
			return frames;
		}

		public List<byte[]> MontaBufferDisplayBalanca()
		{
			byte[] bloco;
			int quantidadeFrames, tamanhoBloco;
			string mensagemLeitura;
			List<byte[]> frames = new List<byte[]>();
			string identificacaoHK;
			try
			{
				if (PodeAtualizarDisplay)
				{
					// Unlike the firmware builder, the display file name is passed as is, with no
					// folder composed around it, and the data goes into the bufferDados field.
					bufferDados = ScaleFileLoader.ReadDataFile(ArquivoFirmwareDisplay, out mensagemLeitura);
					if (!string.IsNullOrEmpty(mensagemLeitura))
					{
						GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, new Exception(mensagemLeitura), GetType().ToString(), Logger.CategoriaLogAplicacao.InformacaoBasica);
					}
					if (bufferDados.Length != 0)
					{
						tamanhoBloco = TamanhoFrameTX - HeaderFast.QuantidadeBytesHeader() - HeaderFast.CorrecaoBytesPalavraConhecida;
						bloco = new byte[tamanhoBloco];
						quantidadeFrames = bufferDados.Length / tamanhoBloco;
						if (bufferDados.Length % tamanhoBloco != 0)
						{
							quantidadeFrames++;
						}
						if (AtualizacaoFirmwareViaFenleLor)
						{
							identificacaoHK = Metodos.NullAsString(DescricaoHardKeyFirmWareViaFenleLor);
						}
						else
						{
							identificacaoHK = ScaleFileLoader.ReadScaleData();
						}
						if (identificacaoHK != String.Empty)
						{
							// Same framing as the firmware builder: positions 1..n-1 then 9999,
							// with a shorter final block.
							for (int i = 0; i < quantidadeFrames; i++)
							{
								if (i == quantidadeFrames - 1)
								{
									HeaderFast.PosicaoFrameBinario = 9999;
								}
								else
								{
									HeaderFast.PosicaoFrameBinario = i + 1;
								}
								if (bufferDados.Length < bloco.Length)
								{
									Array.Resize(ref bloco, bufferDados.Length);
								}
								HeaderFast.QtdBytesArquivo = bloco.Length;
								HeaderFast.IdentificacaoHK = identificacaoHK;
								Buffer.BlockCopy(bufferDados, 0, bloco, 0, bloco.Length);
								Buffer.BlockCopy(bufferDados, bloco.Length, bufferDados, 0, bufferDados.Length - bloco.Length);
								Array.Resize(ref bufferDados, bufferDados.Length - bloco.Length);
								frames.Add((byte[])bloco.Clone());
								if (AppendBuffer(bloco))
								{
									PreparaDadoParaTx(i == quantidadeFrames - 1);
								}
							}
						}
					}
					else
					{
						GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, new Exception(string.Format(EmbeddedTextResources.GetString(-1740986194), ArquivoFirmwareDisplay)), GetType().ToString(), Logger.CategoriaLogAplicacao.InformacaoBasica);
					}
				}
			}
			catch (Exception ex)
			{
				GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, GetType().ToString(), Logger.CategoriaLogAplicacao.Erro);
			}
			return frames;
		}

		/// <summary>
		/// Fixed sizes, default characters, format strings and field indexes shared by the class.
		/// </summary>
		public struct CONSTANTES
		{
			public const int QTD_CHAR_UMA_LINHA_DESCRITIVO = 25;
			public const int QTD_CHAR_UMA_LINHA_NOVO_DESCRITIVO = 35;
			public const int MAX_DADOS_ALTERADOS_PACOTE = 200;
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
			/// <summary>
			/// Zero-padded numeric formats; e.g. string.Format(FORMATO_3B, 7) gives "007", and
			/// FORMATO_6B pads to six digits.
			/// </summary>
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
			/// <summary>
			/// Matches the literal position that the frame builders assign to the final frame.
			/// </summary>
			public const int ULTIMO_FRAME_BINARIO = 9999;
			public const int TAM_BUFFER_PADRAO = 24000;
			public const int QTD_CHAR_LEGENDA_PESO_LIQUIDO = 15;
			public const int QTD_CHAR_ORDEM_CAMPOS_ETQ = 15;
			public const string ORDEM_DEFAULT_CAMPOS_ETQ = "0123456789AB";
		}

		/// <summary>
		/// Flags for which record types to prepare for transmission, plus a count of changed data;
		/// being a struct, each assignment copies all fields.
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
	}
}
