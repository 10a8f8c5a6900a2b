/*
 * Builds the scale transmission frames for extra field 3 and 4 records and their deletions,
 * keyboard keys and label images, inside the partial DadosRedeFast class. Each MontaBuffer method
 * first raises a PedidoHandler event so subscribers can fill the matching list. When
 * ComunicacaoViaArquivo is set, the list goes to exportHandler as a DadosExportacao (images are
 * also written to a file) and null is returned. Otherwise each item is packed into a fixed-layout
 * struct, serialized and offered to TryAppendData, and HeaderFast counters grow only for accepted
 * frames. The campoExtra3Loaded and campoExtra4Loaded flags make the request run once, so a later
 * exclusion call reuses the lists fetched earlier.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comunicacao.Balancas;
using Alnolor.MGV6.Comunicacao.Handlers;

namespace Alnolor.MGV6.Comunicacao.RedeFast
{
	public partial class DadosRedeFast
	{
		/// <summary>
		/// Both paths share the same request. On the network path the result is empty unless data
		/// loaded, at least one record exists and PossuiDados20000 is true.
		/// </summary>
		public List<byte[]> MontaBufferCampoExtra3(OpcoesComunicacaoEnum opcaoComunicacao)
		{
			RequestCampoExtra3(opcaoComunicacao);
			if (ComunicacaoViaArquivo)
			{
				if (CamposExtra3Balanca != null && this.exportHandler != null)
				{
					DadosExportacao e = null;
					// Only Completa exports as a full set; any other option, Excluidos included,
					// exports as Alterados.
					if (opcaoComunicacao == OpcoesComunicacaoEnum.Completa)
					{
						e = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra3, CamposExtra3Balanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);
					}
					else
					{
						e = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra3, CamposExtra3Balanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados);
					}
					this.exportHandler(this, e);
				}
				// The file path returns null rather than an empty list, even when nothing was
				// handed to exportHandler.
				return null;
			}
			List<byte[]> list = new List<byte[]>();
			// The flag was set during the request from the option left in the PedidoMessage, so it
			// can differ from opcaoComunicacao when data was loaded by an earlier call.
			if (this.campoExtra3Loaded && this.controleTransmissao.PREPARAR_TX_CE3_COMPLETO)
			{
				this.HeaderFast.LimparCampoExtra3 = true;
			}
			if (this.campoExtra3Loaded && CamposExtra3Balanca != null && CamposExtra3Balanca.Count > 0 && PossuiDados20000)
			{
				list.AddRange(BuildCampoExtra3Buffer20000());
			}
			return list;
		}

		/// <summary>
		/// Runs only while nothing is loaded. The lists are cleared first, so only what the
		/// subscriber assigns during this call counts. With no subscriber, or when both lists stay
		/// null or ParametrosBalanca is null, the flag stays false and the next call asks again,
		/// calling PrepareBuffers again too.
		/// </summary>
		private void RequestCampoExtra3(OpcoesComunicacaoEnum e)
		{
			if (!this.campoExtra3Loaded)
			{
				this.PrepareBuffers();
				CamposExtra3Balanca = null;
				CamposExtra3ExcluidosBalanca = null;
				if (this.campoExtra3Request != null)
				{
					PedidoMessage pedidoMessage = new PedidoMessage(this.Balanca, ref e, this.ObjetoBalanca);
					this.campoExtra3Request(this, pedidoMessage);
					this.campoExtra3Loaded = ((CamposExtra3Balanca != null || CamposExtra3ExcluidosBalanca != null) && ParametrosBalanca != null);
					if (this.campoExtra3Loaded)
					{
						// The option is read back from the message after the handler ran, not from
						// e, and decides whether later frames count as full or changed.
						this.controleTransmissao.PREPARAR_TX_CE3_COMPLETO = (pedidoMessage.OpcaoComunicacao == OpcoesComunicacaoEnum.Completa);
					}
				}
			}
		}

		/// <summary>
		/// The Excluidos option only matters if no earlier call loaded extra field 3. Once loaded,
		/// this reuses the lists and the completeness flag from that call.
		/// </summary>
		public List<byte[]> MontaBufferExclusaoCampoExtra3()
		{
			OpcoesComunicacaoEnum e = OpcoesComunicacaoEnum.Excluidos;
			RequestCampoExtra3(e);
			if (ComunicacaoViaArquivo)
			{
				if (CamposExtra3ExcluidosBalanca != null && this.exportHandler != null)
				{
					DadosExportacao dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra3, CamposExtra3ExcluidosBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Excluidos);
					this.exportHandler(this, dadosExportacao);
				}
				return null;
			}
			List<byte[]> list = new List<byte[]>();
			if (this.campoExtra3Loaded && CamposExtra3ExcluidosBalanca != null && CamposExtra3ExcluidosBalanca.Count > 0 && PossuiDados20000)
			{
				list.AddRange(BuildCampoExtra2ExclusionBuffers());
			}
			return list;
		}

		/// <summary>
		/// Each deleted code becomes one record carrying only the identifier. A code of " 42" is
		/// trimmed and left-padded to "000042", and CopyArrayToPointer is given a length of 6.
		/// </summary>
		private unsafe List<byte[]> BuildCampoExtra2ExclusionBuffers()
		{
			BalancaStructs.CampoExtra2ExclusionRecord tX_CAMPOS_EXTRA_3_EXCLUIR = default(BalancaStructs.CampoExtra2ExclusionRecord);
			List<byte[]> list = new List<byte[]>();
			byte[] array;
			foreach (AbstractTO item in CamposExtra3ExcluidosBalanca)
			{
				// The struct is rebuilt from a fresh array filled with byte 48 on every pass, so
				// no field from the previous item carries over.
				array = new byte[Marshal.SizeOf(default(BalancaStructs.CampoExtra2ExclusionRecord))];
				global::Alnolor.Componentes.Metodos.MemSet(array, 48);
				object obj = tX_CAMPOS_EXTRA_3_EXCLUIR;
				global::Alnolor.Componentes.Metodos.ByteArrayToStructure(array, ref obj);
				tX_CAMPOS_EXTRA_3_EXCLUIR = (BalancaStructs.CampoExtra2ExclusionRecord)obj;
				byte[] bytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(item.Codigo.Trim().PadLeft(6, '0'));
				ScaleFileLoader.CopyArrayToPointer(&tX_CAMPOS_EXTRA_3_EXCLUIR.tIdentificacao.tItemCodigo, bytes, 6);
				byte[] frame = global::Alnolor.Componentes.Metodos.StructureToByteArray(tX_CAMPOS_EXTRA_3_EXCLUIR);
				// The frame is listed even when TryAppendData refuses it. Only accepted frames
				// raise the deletion count and QTD_DADOS_ALTERADOS.
				bool adicionado = TryAppendData(frame, false, 0);
				if (adicionado)
				{
					HeaderFast.CamposExtras3Excluir++;
					controleTransmissao.QTD_DADOS_ALTERADOS++;
				}
				list.Add(frame);
			}
			return list;
		}

		/// <summary>
		/// Subscribers of OnPedidoCamposExtra4 must assign this or the deletion list during the
		/// request, or campoExtra4Loaded stays false.
		/// </summary>
		public List<AbstractTO> CamposExtra4Balanca
		{
			get
			{
				return campoExtra4Items;
			}
			set
			{
				campoExtra4Items = value;
			}
		}

		public List<AbstractTO> CamposExtra4ExcluidosBalanca
		{
			get
			{
				return campoExtra4ExcludedItems;
			}
			set
			{
				campoExtra4ExcludedItems = value;
			}
		}

		public event PedidoHandler OnPedidoCamposExtra4
		{
			add
			{
				campoExtra4Request += value;
			}
			remove
			{
				campoExtra4Request -= value;
			}
		}

		/// <summary>
		/// Frame length is the 6-byte code, plus the hex line count, plus 56 bytes per line, and
		/// the serialized struct is cut to that length. Example: NumeroLinhas 3 with a limit of 10
		/// gives "03", 168 content bytes and a 176-byte frame.
		/// </summary>
		private unsafe List<byte[]> BuildCampoExtra4Buffers()
		{
			int tamanhoFrame = default(int);
			BalancaStructs.CampoExtra4Record tX_CAMPOS_EXTRA_4 = default(BalancaStructs.CampoExtra4Record);
			List<byte[]> list = new List<byte[]>();
			HeaderFast.QtdCharFrameCampoExtra4 = 56;
			byte[] array;
			object obj;
			byte[] bytes;
			int numLinhas;
			byte[] bytesLinhas;
			int tamanhoConteudo;
			bool adicionado;
			bool completo;
			// Every element is cast to CampoExtra4TO, so any other AbstractTO in the list throws
			// InvalidCastException.
			foreach (CampoExtra4TO item in CamposExtra4Balanca)
			{
				tamanhoFrame = 0;
				array = new byte[Marshal.SizeOf(tX_CAMPOS_EXTRA_4)];
				// Filling with byte 32 before copying fields leaves unused positions as that byte
				// instead of zero.
				global::Alnolor.Componentes.Metodos.MemSet(array, 32);
				obj = tX_CAMPOS_EXTRA_4;
				global::Alnolor.Componentes.Metodos.ByteArrayToStructure(array, ref obj);
				tX_CAMPOS_EXTRA_4 = (BalancaStructs.CampoExtra4Record)obj;
				string s = item.Codigo.Trim().PadLeft(6, '0');
				bytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(s);
				ScaleFileLoader.CopyArrayToPointer(&tX_CAMPOS_EXTRA_4.tIdentificacao.tItemCodigo, bytes, 6);
				tamanhoFrame += 6;
				// The count is capped twice, at LimiteLinhasCampoExtra4 and at 5. NumeroLinhas 8
				// with a limit of 10 gives 5 lines, written as "05".
				numLinhas = Math.Min(item.NumeroLinhas, LimiteLinhasCampoExtra4);
				if (numLinhas > 5)
				{
					numLinhas = 5;
				}
				string textoLinhas = string.Format("{0:X2}", numLinhas);
				bytesLinhas = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(textoLinhas);
				ScaleFileLoader.CopyArrayToPointer(&tX_CAMPOS_EXTRA_4.tLinhas.tNumLinhas, bytesLinhas, bytesLinhas.Length);
				tamanhoFrame += bytesLinhas.Length;
				tamanhoConteudo = numLinhas * 56;
				// After accents are removed, Array.Resize fits the text to exactly numLinhas * 56
				// bytes. Shorter text is padded with zero bytes and longer text is cut.
				byte[] buffer = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(item.Dados, TipoRemocaoAcentuacao));
				if (buffer.Length != tamanhoConteudo)
				{
					Array.Resize(ref buffer, tamanhoConteudo);
				}
				ScaleFileLoader.CopyArrayToPointer(&tX_CAMPOS_EXTRA_4.tConteudo.tDados, buffer, tamanhoConteudo);
				tamanhoFrame += tamanhoConteudo;
				byte[] frame = global::Alnolor.Componentes.Metodos.StructureToByteArray(tX_CAMPOS_EXTRA_4);
				Array.Resize(ref frame, tamanhoFrame);
				adicionado = TryAppendData(frame, false, 0);
				if (adicionado)
				{
					// In complete mode frames count toward CampoExtra4Transmitir. Otherwise they
					// count as changed and also raise QTD_DADOS_ALTERADOS.
					completo = controleTransmissao.PREPARAR_TX_CE4_COMPLETO;
					if (completo)
					{
						HeaderFast.CampoExtra4Transmitir++;
					}
					else
					{
						HeaderFast.CamposExtras4AlteradosTransmitir++;
						controleTransmissao.QTD_DADOS_ALTERADOS++;
					}
					HeaderFast.QtdCharFrameCampoExtra4 = 56;
				}
				list.Add(frame);
			}
			return list;
		}

		/// <summary>
		/// Same flow as extra field 3, driven by campoExtra4Loaded and PREPARAR_TX_CE4_COMPLETO. A
		/// full load sets LimparCampoExtra4 on the header before any record is built.
		/// </summary>
		public List<byte[]> MontaBufferCampoExtra4(OpcoesComunicacaoEnum opcaoComunicacao)
		{
			RequestCampoExtra4(opcaoComunicacao);
			if (ComunicacaoViaArquivo)
			{
				if (CamposExtra4Balanca != null && this.exportHandler != null)
				{
					DadosExportacao dadosExportacao = null;
					// Only Completa exports as a full set; any other option exports as Alterados.
					if (opcaoComunicacao == OpcoesComunicacaoEnum.Completa)
					{
						dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra4, CamposExtra4Balanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);
					}
					else
					{
						dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra4, CamposExtra4Balanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados);
					}
					this.exportHandler(this, dadosExportacao);
				}
				return null;
			}
			List<byte[]> list = new List<byte[]>();
			if (this.campoExtra4Loaded && this.controleTransmissao.PREPARAR_TX_CE4_COMPLETO)
			{
				this.HeaderFast.LimparCampoExtra4 = true;
			}
			if (this.campoExtra4Loaded && CamposExtra4Balanca != null && CamposExtra4Balanca.Count > 0 && PossuiDados20000)
			{
				list.AddRange(BuildCampoExtra4Buffers());
			}
			return list;
		}

		/// <summary>
		/// Clears both lists, raises OnPedidoCamposExtra4 once and marks the data loaded only when
		/// a list was assigned and ParametrosBalanca is not null. The option in the message after
		/// the handler decides PREPARAR_TX_CE4_COMPLETO.
		/// </summary>
		private void RequestCampoExtra4(OpcoesComunicacaoEnum e)
		{
			if (!this.campoExtra4Loaded)
			{
				this.PrepareBuffers();
				CamposExtra4Balanca = null;
				CamposExtra4ExcluidosBalanca = null;
				if (this.campoExtra4Request != null)
				{
					PedidoMessage pedidoMessage = new PedidoMessage(this.Balanca, ref e, this.ObjetoBalanca);
					this.campoExtra4Request(this, pedidoMessage);
					this.campoExtra4Loaded = ((CamposExtra4Balanca != null || CamposExtra4ExcluidosBalanca != null) && ParametrosBalanca != null);
					if (this.campoExtra4Loaded)
					{
						this.controleTransmissao.PREPARAR_TX_CE4_COMPLETO = (pedidoMessage.OpcaoComunicacao == OpcoesComunicacaoEnum.Completa);
					}
				}
			}
		}

		/// <summary>
		/// Excluidos only reaches the subscriber when extra field 4 was not loaded yet. Otherwise
		/// the deletion list from the earlier request is used.
		/// </summary>
		public List<byte[]> MontaBufferExclusaoCampoExtra4()
		{
			OpcoesComunicacaoEnum e = OpcoesComunicacaoEnum.Excluidos;
			RequestCampoExtra4(e);
			if (ComunicacaoViaArquivo)
			{
				if (CamposExtra4ExcluidosBalanca != null && this.exportHandler != null)
				{
					DadosExportacao dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra4, CamposExtra4ExcluidosBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Excluidos);
					this.exportHandler(this, dadosExportacao);
				}
				return null;
			}
			List<byte[]> list = new List<byte[]>();
			if (this.campoExtra4Loaded && CamposExtra4ExcluidosBalanca != null && CamposExtra4ExcluidosBalanca.Count > 0 && PossuiDados20000)
			{
				list.AddRange(BuildCampoExtra4ExclusionBuffers());
			}
			return list;
		}

		/// <summary>
		/// Mirrors the extra field 3 deletion builder. Each code is padded to six digits over a
		/// record filled with byte 48, and accepted frames raise CamposExtras4Excluir and
		/// QTD_DADOS_ALTERADOS.
		/// </summary>
		private unsafe List<byte[]> BuildCampoExtra4ExclusionBuffers()
		{
			BalancaStructs.CampoExtra4ExclusionRecord tX_CAMPOS_EXTRA_4_EXCLUIR = default(BalancaStructs.CampoExtra4ExclusionRecord);
			List<byte[]> list = new List<byte[]>();
			byte[] array;
			foreach (AbstractTO item in CamposExtra4ExcluidosBalanca)
			{
				array = new byte[Marshal.SizeOf(default(BalancaStructs.CampoExtra4ExclusionRecord))];
				global::Alnolor.Componentes.Metodos.MemSet(array, 48);
				object obj = tX_CAMPOS_EXTRA_4_EXCLUIR;
				global::Alnolor.Componentes.Metodos.ByteArrayToStructure(array, ref obj);
				tX_CAMPOS_EXTRA_4_EXCLUIR = (BalancaStructs.CampoExtra4ExclusionRecord)obj;
				byte[] bytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(item.Codigo.Trim().PadLeft(6, '0'));
				ScaleFileLoader.CopyArrayToPointer(&tX_CAMPOS_EXTRA_4_EXCLUIR.tIdentificacao.tItemCodigo, bytes, 6);
				byte[] frame = global::Alnolor.Componentes.Metodos.StructureToByteArray(tX_CAMPOS_EXTRA_4_EXCLUIR);
				bool adicionado = TryAppendData(frame, false, 0);
				if (adicionado)
				{
					HeaderFast.CamposExtras4Excluir++;
					controleTransmissao.QTD_DADOS_ALTERADOS++;
				}
				list.Add(frame);
			}
			return list;
		}

		public List<AbstractTO> TeclasBalanca
		{
			get
			{
				return keyItems;
			}
			set
			{
				keyItems = value;
			}
		}

		public event PedidoHandler OnPedidoTeclado
		{
			add
			{
				keyRequest += value;
			}
			remove
			{
				keyRequest -= value;
			}
		}

		/// <summary>
		/// Unlike the extra fields, there is no loaded flag, so every call clears TeclasBalanca and
		/// asks subscribers again, always with Completa.
		/// </summary>
		public List<byte[]> MontaBufferTeclado()
		{
			PrepareBuffers();
			TeclasBalanca = null;
			if (this.keyRequest != null)
			{
				OpcoesComunicacaoEnum e = OpcoesComunicacaoEnum.Completa;
				PedidoMessage pedidoMessage = new PedidoMessage(this.Balanca, ref e, this.ObjetoBalanca);
				this.keyRequest(this, pedidoMessage);
			}
			if (ComunicacaoViaArquivo)
			{
				DadosExportacao dadosExportacao = null;
				// With no keys from the subscriber, the export still gets one TeclaTO with code
				// "0" and every numeric field 0.
				if (TeclasBalanca != null)
				{
					dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.Teclado, TeclasBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);
				}
				else
				{
					List<AbstractTO> list = new List<AbstractTO>();
					TeclaTO teclaTO = new TeclaTO();
					teclaTO.Codigo = "0";
					teclaTO.CodItem = 0;
					teclaTO.CodTeclado = 0;
					teclaTO.LayerTeclado = 0;
					list.Add(teclaTO);
					dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.Teclado, list, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);
				}
				// On the file path, null is returned even when no exportHandler is attached and
				// nothing is exported.
				if (this.exportHandler != null)
				{
					this.exportHandler(this, dadosExportacao);
				}
				return null;
			}
			// A null list is replaced with an empty one so the keyboard builders can run with no
			// keys.
			if (TeclasBalanca == null)
			{
				TeclasBalanca = new List<AbstractTO>();
			}
			List<byte[]> quadros = new List<byte[]>();
			// PossuiTeclado60 picks which keyboard layout builder produces the frames.
			if (PossuiTeclado60)
			{
				quadros.AddRange(BuildKeyboard60Buffers());
			}
			else
			{
				quadros.AddRange(BuildKeyboardBuffers());
			}
			return quadros;
		}

		public List<AbstractTO> ImagensBalanca
		{
			get
			{
				return imageItems;
			}
			set
			{
				imageItems = value;
			}
		}

		public EnumPadraoInfoNutricional PadraoInformacaoNutricional
		{
			get
			{
				return nutritionInfoPattern;
			}
			set
			{
				nutritionInfoPattern = value;
			}
		}

		public event PedidoHandler OnPedidoImagem
		{
			add
			{
				imageRequest += value;
			}
			remove
			{
				imageRequest -= value;
			}
		}

		/// <summary>
		/// Slots are built before the file check, so TryAppendData and the HeaderFast counts also
		/// run on the file path.
		/// </summary>
		public List<byte[]> MontaBufferImagem()
		{
			PrepareBuffers();
			ImagensBalanca = null;
			if (this.imageRequest != null)
			{
				OpcoesComunicacaoEnum e = OpcoesComunicacaoEnum.Completa;
				PedidoMessage e2 = new PedidoMessage(this.Balanca, ref e, this.ObjetoBalanca);
				this.imageRequest(this, e2);
			}
			List<byte[]> list = new List<byte[]>();
			if (ImagensBalanca != null && ImagensBalanca.Count > 0)
			{
				list.AddRange(BuildImageSlotBuffers());
			}
			// Each frame is written as one text line to ArquivoImportacaoImagem and then the
			// exporter is notified. With no frames, the file path writes nothing and returns the
			// empty list instead of null.
			if (ComunicacaoViaArquivo)
			{
				StringBuilder stringBuilder = new StringBuilder();
				foreach (byte[] item in list)
				{
					stringBuilder.AppendLine(Funcoes.ByteArrayToString(item));
				}
				if (list.Count > 0)
				{
					string path = Metodos.CompositeFullPath(PastaParaSalvarArquivosFTP, ConstantesComuns.ArquivoImportacaoImagem);
					File.WriteAllText(path, stringBuilder.ToString());
					if (this.exportHandler != null)
					{
						DadosExportacao e2 = new DadosExportacao(EntidadeExportacaoEnum.Imagem, ImagensBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);
						this.exportHandler(this, e2);
					}
					return null;
				}
			}
			return list;
		}

		/// <summary>
		/// Packs each image's DadosTransmissao rows into slots holding at most 320 data bytes. A
		/// new slot starts when the next row would pass 320. Example: 100-byte rows put 3 rows (300
		/// bytes) in slot 1, since a 4th would reach 400, and row 4 opens slot 2. An image with no
		/// rows yields no slot.
		/// </summary>
		private List<byte[]> BuildImageSlotBuffers()
		{
			BalancaStructs.ImageSlotRecord tX_SLOT_IMAGEM = default(BalancaStructs.ImageSlotRecord);
			int offset = default(int);
			List<byte[]> list = new List<byte[]>();
			HeaderFast.QtdCharFrameSlotsImagem = Marshal.SizeOf(tX_SLOT_IMAGEM);
			ImagemEtiquetaTO imagemEtiquetaTO;
			byte rowAtual;
			byte[] array;
			object obj;
			bool adicionado;
			byte[] buffer;
			foreach (AbstractTO item in ImagensBalanca)
			{
				imagemEtiquetaTO = (ImagemEtiquetaTO)item;
				rowAtual = 1;
				byte linhaAtual = 0;
				offset = 0;
				foreach (byte[] dadosTransmissao in imagemEtiquetaTO.DadosTransmissao)
				{
					// Before starting a new slot, the full one is flushed with its 1-based slot
					// number in tRowAtual and its row count in tLinhaAtual.
					if (dadosTransmissao.Length + offset > 320)
					{
						tX_SLOT_IMAGEM.tRowAtual = rowAtual;
						tX_SLOT_IMAGEM.tLinhaAtual = linhaAtual;
						array = Metodos.StructureToByteArray(tX_SLOT_IMAGEM);
						adicionado = TryAppendData(array, false, 0);
						if (adicionado)
						{
							HeaderFast.SlotsImagemTransmitir++;
							HeaderFast.QtdCharFrameSlotsImagem = Marshal.SizeOf(tX_SLOT_IMAGEM);
						}
						list.Add(array);
						rowAtual++;
						linhaAtual = 0;
						offset = 0;
					}
					// A new slot begins from a zeroed struct, so data from the previous slot or
					// image is not kept. Code, PosX and PosY each take the first 2 bytes of their
					// BitConverter form.
					if (offset == 0)
					{
						buffer = new byte[Marshal.SizeOf(tX_SLOT_IMAGEM)];
						Metodos.MemSet(buffer, 0);
						obj = tX_SLOT_IMAGEM;
						Metodos.ByteArrayToStructure(buffer, ref obj);
						tX_SLOT_IMAGEM = (BalancaStructs.ImageSlotRecord)obj;
						byte[] bytes = BitConverter.GetBytes(imagemEtiquetaTO.ImagemCodigo);
						Buffer.BlockCopy(bytes, 0, tX_SLOT_IMAGEM.tImgHeader, 0, 2);
						AppendBuffer(ref tX_SLOT_IMAGEM.tImgHeader);
						byte[] bytes2 = BitConverter.GetBytes(imagemEtiquetaTO.PosX);
						Buffer.BlockCopy(bytes2, 0, tX_SLOT_IMAGEM.tPosXheader, 0, 2);
						AppendBuffer(ref tX_SLOT_IMAGEM.tPosXheader);
						byte[] bytes3 = BitConverter.GetBytes(imagemEtiquetaTO.PosY);
						Buffer.BlockCopy(bytes3, 0, tX_SLOT_IMAGEM.tPosYheader, 0, 2);
						AppendBuffer(ref tX_SLOT_IMAGEM.tPosYheader);
						// The header length records only the size of the first row placed in this
						// slot.
						tX_SLOT_IMAGEM.tImgTamHeader = (byte)dadosTransmissao.Length;
					}
					Buffer.BlockCopy(dadosTransmissao, 0, tX_SLOT_IMAGEM.tImgData, offset, dadosTransmissao.Length);
					offset += dadosTransmissao.Length;
					linhaAtual += 1;
				}
				// Flushes the last, partly filled slot of the image, since the loop flushes only
				// on overflow.
				if (offset > 0)
				{
					tX_SLOT_IMAGEM.tRowAtual = rowAtual;
					tX_SLOT_IMAGEM.tLinhaAtual = linhaAtual;
					array = Metodos.StructureToByteArray(tX_SLOT_IMAGEM);
					adicionado = TryAppendData(array, false, 0);
					if (adicionado)
					{
						HeaderFast.SlotsImagemTransmitir++;
						HeaderFast.QtdCharFrameSlotsImagem = Marshal.SizeOf(tX_SLOT_IMAGEM);
					}
					list.Add(array);
				}
			}
			return list;
		}

		/// <summary>
		/// Sets both clear-images flags. The file path writes the current local date and time as
		/// the whole content of ArquivoLimpezaImagens.
		/// </summary>
		public void MontaBufferLimparImagem()
		{
			HeaderFast.LimparImagens = true;
			controleTransmissao.TX_LIMPAR_IMAGEM = true;
			if (ComunicacaoViaArquivo)
			{
				string path = Metodos.CompositeFullPath(PastaParaSalvarArquivosFTP, ConstantesComuns.ArquivoLimpezaImagens);
				File.WriteAllText(path, DateTime.Now.ToString());
			}
		}

		public List<byte[]> MontaBufferSom(OpcoesComunicacaoEnum opcaoComunicacao)
		{
			PrepareBuffers();
			return new List<byte[]>();
		}
	}
}
