/*
 * Turns tagged print text into a byte stream for a printer and decodes the printer's multi-byte
 * status replies. GeraMensagem either copies the bytes unchanged or, when
 * UtilizaCaracteresControle is set, wraps CarregaTrecho's output in a three-byte header. It then
 * adds CR LF if missing and leaves three trailing bytes for the subclass's CortarEjetar.
 * CarregaTrecho splits the text into lines and '|'-separated tokens and looks each token up in tag
 * tables filled by the constructor. The status methods form a chain through the maquina delegate:
 * each handles one byte, points maquina at the next, and the last publishes ListaStatus and raises
 * OnStatusDisponivel.
 */
using System;
using System.Collections.Generic;
using Alnolor.Componentes.Enum;

namespace Alnolor.Componentes.ImpressorLorvitec
{
	public abstract class ImpLorvitecBKT681Base : Protocolo
	{
		/// <summary>
		/// Tag tables filled once by the constructor. CarregaTrecho checks the barcode, QR and
		/// command tables before pending data and the formatting table.
		/// </summary>
		private readonly Dictionary<string, byte[]> dicFormatacoes = new Dictionary<string, byte[]>();
		private readonly Dictionary<string, byte[]> dicComandos = new Dictionary<string, byte[]>();
		private readonly Dictionary<string, byte[]> dicQRCodes = new Dictionary<string, byte[]>();
		private readonly Dictionary<string, byte[]> dicCodBarras = new Dictionary<string, byte[]>();

		/// <summary>
		/// Flags gathered from the four status bytes of the current report. They are copied into
		/// listaStatus only after the last byte.
		/// </summary>
		private readonly List<EnumStatusPossiveisImpressoraTermica> listaStatusBrutos = new List<EnumStatusPossiveisImpressoraTermica>();
		private ErroProtocoloEventHandler errpro;
		private EventHandler statusDisponivel;
		/// <summary>
		/// Set once in the constructor, then cleared and refilled in place, so a reference taken
		/// from ListaStatus stays current.
		/// </summary>
		private List<EnumStatusPossiveisImpressoraTermica> listaStatus;
		private bool utilizaCaracteresControle;

		/// <summary>
		/// Receives the framed buffer, whose last three bytes are still zero, and returns the
		/// buffer GeraMensagem will send.
		/// </summary>
		public abstract byte[] CortarEjetar(ref byte[] retorno);

		/// <inheritdoc />
		public event ErroProtocoloEventHandler OnErroProtocolo
		{
			// Lock-free subscribe: retries CompareExchange until no other thread replaced errpro
			// between the read and the write.
			add
			{
				ErroProtocoloEventHandler erroProtocoloEventHandler = errpro;
				ErroProtocoloEventHandler erroProtocoloEventHandler2;
				do
				{
					erroProtocoloEventHandler2 = erroProtocoloEventHandler;
					ErroProtocoloEventHandler value2 = (ErroProtocoloEventHandler)System.Delegate.Combine(erroProtocoloEventHandler2, value);
					erroProtocoloEventHandler = System.Threading.Interlocked.CompareExchange(ref errpro, value2, erroProtocoloEventHandler2);
				}
				while ((object)erroProtocoloEventHandler != erroProtocoloEventHandler2);
			}
			remove
			{
				ErroProtocoloEventHandler erroProtocoloEventHandler = errpro;
				ErroProtocoloEventHandler erroProtocoloEventHandler2;
				do
				{
					erroProtocoloEventHandler2 = erroProtocoloEventHandler;
					ErroProtocoloEventHandler value2 = (ErroProtocoloEventHandler)System.Delegate.Remove(erroProtocoloEventHandler2, value);
					erroProtocoloEventHandler = System.Threading.Interlocked.CompareExchange(ref errpro, value2, erroProtocoloEventHandler2);
				}
				while ((object)erroProtocoloEventHandler != erroProtocoloEventHandler2);
			}
		}

		public event EventHandler OnStatusDisponivel
		{
			add
			{
				EventHandler eventHandler = statusDisponivel;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref statusDisponivel, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = statusDisponivel;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref statusDisponivel, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		public List<EnumStatusPossiveisImpressoraTermica> ListaStatus
		{
			get
			{
				return listaStatus;
			}
		}

		public ImpLorvitecBKT681Base()
		{
			// Each formatting entry is three bytes, and its last byte is the one the
			// seven-character form of a tag replaces in CarregaTrecho.
			dicFormatacoes.Add("[N!]", new byte[3] { 27, 69, 1 });
			dicFormatacoes.Add("[N-]", new byte[3] { 27, 69, 0 });
			dicFormatacoes.Add("[C!]", new byte[3] { 27, 97, 1 });
			dicFormatacoes.Add("[N*]", new byte[3] { 29, 33, 0 });
			dicFormatacoes.Add("[N$]", new byte[3] { 29, 104, 0 });
			dicFormatacoes.Add("[Nc]", new byte[3] { 27, 97, 0 });
			dicFormatacoes.Add("[NJ]", new byte[3] { 27, 97, 2 });
			dicFormatacoes.Add("[Nw]", new byte[3] { 27, 77, 0 });
			dicFormatacoes.Add("[Nv]", new byte[3] { 27, 77, 1 });
			dicFormatacoes.Add("[Nh!]", new byte[3] { 29, 66, 1 });
			dicFormatacoes.Add("[Nh-]", new byte[3] { 29, 66, 0 });
			dicFormatacoes.Add("[NB!]", new byte[3] { 27, 45, 1 });
			dicFormatacoes.Add("[NB2]", new byte[3] { 27, 45, 2 });
			dicFormatacoes.Add("[NB-]", new byte[3] { 27, 45, 0 });
			dicCodBarras.Add("UPC-A", new byte[3] { 29, 107, 65 });
			dicCodBarras.Add("UPC-E", new byte[3] { 29, 107, 66 });
			dicCodBarras.Add("EAN13", new byte[3] { 29, 107, 67 });
			dicCodBarras.Add("EAN8", new byte[3] { 29, 107, 68 });
			dicCodBarras.Add("CODE39", new byte[3] { 29, 107, 69 });
			dicCodBarras.Add("ITF", new byte[3] { 29, 107, 70 });
			dicCodBarras.Add("CODABAR", new byte[3] { 29, 107, 71 });
			dicCodBarras.Add("CODE93", new byte[3] { 29, 107, 72 });
			dicCodBarras.Add("CODE128", new byte[3] { 29, 107, 73 });
			dicQRCodes.Add("[QRErrorNivelL]", new byte[40]
			{
				29, 40, 107, 3, 0, 51, 65, 0, 29, 40, 107, 3, 0, 51, 66, 0,
				29, 40, 107, 3, 0, 51, 67, 11, 29, 40, 107, 3, 0, 51, 68, 6,
				29, 40, 107, 3, 0, 51, 80, 51
			});
			dicQRCodes.Add("[QRErrorNivelL,M]", new byte[8] { 29, 40, 107, 3, 0, 51, 81, 51 });
			// CarregaTrecho writes into indices 15 and 35 of this stored array itself, not a copy,
			// so the values stay in the table for later messages.
			dicComandos.Add("[QRErrorNivelLTamanho]", new byte[40]
			{
				29, 40, 107, 3, 0, 49, 65, 0, 29, 40, 107, 3, 0, 49, 66, 0,
				29, 40, 107, 3, 0, 49, 67, 3, 29, 40, 107, 3, 0, 49, 69, 0,
				29, 40, 107, 0, 0, 49, 80, 49
			});
			dicComandos.Add("[QRErrorNivelM]", new byte[8] { 29, 40, 107, 3, 0, 49, 81, 49 });
			dicComandos.Add("[NA]", new byte[1] { 2 });
			dicComandos.Add("[N_]", new byte[1] { 4 });
			dicComandos.Add("[NT]", new byte[1] { 8 });
			GravarListaStatus(new List<EnumStatusPossiveisImpressoraTermica>());
			// Status parsing starts by waiting for byte 16.
			maquina = CriaStatus;
		}

		private void GravarListaStatus(List<EnumStatusPossiveisImpressoraTermica> lista)
		{
			listaStatus = lista;
		}

		#region MaquinasDeEstado

		/// <summary>
		/// Bytes other than 16 are ignored. A 16 starts a new report and discards any flags from an
		/// unfinished one.
		/// </summary>
		private void CriaStatus(byte Status)
		{
			if (Status == 16)
			{
				maquina = new FuncaoMaquinaEstado(StatusImpressora);
				listaStatusBrutos.Clear();
			}
		}

		/// <summary>
		/// After 16, only 15 moves on; any other byte keeps the chain waiting here.
		/// </summary>
		private void StatusImpressora(byte Status)
		{
			if (Status == 15)
			{
				maquina = StatusImpressora1;
			}
		}

		/// <summary>
		/// The next four bytes are read in order whatever their value. Each mask whose bits are all
		/// set adds one flag.
		/// </summary>
		private void StatusImpressora1(byte status)
		{
			if (BitFeito(status, 1))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.SemPapel);
			}
			if (BitFeito(status, 4))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.PapelAcabando);
			}
			if (BitFeito(status, 64))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.FimDoPapelVirtual);
			}
			if (BitFeito(status, 32))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.TicketPresenteSaida);
			}
			maquina = StatusImpressora2;
		}

		/// <summary>
		/// True only when every bit of the mask is set. Mask 3 needs both of the two lowest bits,
		/// so status 2 does not match it.
		/// </summary>
		private bool BitFeito(byte Status, byte BitParaConferir)
		{
			return (Status & BitParaConferir) == BitParaConferir;
		}

		private void StatusImpressora2(byte status)
		{
			if (BitFeito(status, 3))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.TampaSuperiorAberta);
			}
			if (BitFeito(status, 4))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.ImpressoraOffline);
			}
			if (BitFeito(status, 8))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.Imprimindo);
			}
			maquina = StatusImpressora3;
		}

		private void StatusImpressora3(byte status)
		{
			if (BitFeito(status, 1))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.CabecaTermicaSuperaquecida);
			}
			if (BitFeito(status, 2))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.ProblemaNo232);
			}
			if (BitFeito(status, 8))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.ErroDeFonteDeAlimentacao);
			}
			if (BitFeito(status, 32))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.ErroNoACK);
			}
			if (BitFeito(status, 64))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.PapelEmperrado);
			}
			maquina = StatusImpressora4;
		}

		private void StatusImpressora4(byte status)
		{
			if (BitFeito(status, 1))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.ErroNaGuilhotina);
			}
			if (BitFeito(status, 4))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.ErroRAM);
			}
			if (BitFeito(status, 8))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.ErroEEPROM);
			}
			if (BitFeito(status, 64))
			{
				listaStatusBrutos.Add(EnumStatusPossiveisImpressoraTermica.ErroFlash);
			}

			// The chain restarts and the list is complete before listeners run.
			maquina = CriaStatus;
			ListaStatus.Clear();
			ListaStatus.AddRange(listaStatusBrutos);
			// A report with no flags at all becomes a single ImpressorPronto entry.
			if (ListaStatus.Count == 0)
			{
				ListaStatus.Add(EnumStatusPossiveisImpressoraTermica.ImpressorPronto);
			}
			if (statusDisponivel != null)
			{
				statusDisponivel(this, new EventArgs());
			}
		}

		#endregion MaquinasDeEstado

		public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
		{
			int result = 0;

			// Starts empty so that Retorno is assigned even if an exception occurs before it is
			// built.
			Retorno = new byte[0];

			try
			{
				if (UtilizaCaracteresControle)
				{
					var trecho = CarregaTrecho(Mensagem);

					// Three header bytes, the converted text, and three trailing bytes left zero
					// for CortarEjetar. A 10-byte trecho gives 16 bytes: header at 0–2, text at
					// 3–12, free bytes at 13–15.
					Array.Resize(ref Retorno, trecho.Length + 6);
					Retorno[0] = 0x02;
					Retorno[1] = 0x1B;
					Retorno[2] = 0x40;

					Buffer.BlockCopy(trecho, 0, Retorno, 3, trecho.Length);

					if (trecho[trecho.Length - 2] != 0x0D || trecho[trecho.Length - 1] != 0x0A)
					{
						// Adds two bytes and writes CR LF right after the text, so three free
						// bytes still end the buffer.
						Array.Resize(ref Retorno, Retorno.Length + 2);
						Retorno[Retorno.Length - 5] = 0x0D;
						Retorno[Retorno.Length - 4] = 0x0A;
					}

					Retorno = CortarEjetar(ref Retorno);

					result = Retorno.Length;
				}
				else
				{
					// Without control tags, the bytes pass through unchanged.
					Array.Resize(ref Retorno, Mensagem.Length);
					Buffer.BlockCopy(Mensagem, 0, Retorno, 0, Mensagem.Length);
					result = Mensagem.Length;
				}
			}
			catch (Exception ex)
			{
				// Any failure while converting, such as a bad number or an oversized length, is
				// reported as Desconhecido, and the call returns 0.
				if (errpro != null)
				{
					var args = new ErroProtocoloEventArgs
					{
						TipoErro = TipoErroProtocolo.Desconhecido,
						ExcecaoGerada = ex
					};
					errpro(this, args);
				}
				result = 0;
			}

			return result;
		}

		private byte[] CarregaTrecho(byte[] Mensagem)
		{
			string parte;
			byte[] bytesParte;
			byte[] mensagemConvertida;
			bool aguardaDadosQRCode;
			string[] partes;
			bool aguardaDadosCodBarras;
			string parteLida;
			// Value written into index 15 of the [QRErrorNivelLTamanho] sequence. It is 8 unless a
			// following "[NN" command changes it.
			byte b = 8;
			// A "[n$]" tag is replaced by a fixed repeated text before splitting. Each '\n' then
			// starts a line that will end in CR LF.
			string[] trechos = Metodos.ConvertByteListToString(Mensagem).Replace("[n$]", "$&$&$&$&$&$&$&$&$&$&$&$&$&$&$&$&$&$&")
				.Split('\n');
			mensagemConvertida = new byte[0];
			foreach (string trecho in trechos)
			{
				// The literal two-character text \n is swapped for char 3 before splitting on '|'.
				// It is restored below in every token except QR data, which keeps char 3.
				partes = trecho.Replace("\\n", '\u0003'.ToString()).Split('|');
				// Pending-data flags reset for each line, so a barcode or QR tag at the end of a
				// line does not carry over.
				aguardaDadosCodBarras = false;
				aguardaDadosQRCode = false;
				int indice = 0;
				while (indice < partes.Length)
				{
					parteLida = partes[indice];
					// Empty tokens, such as those from "||", add nothing.
					if (!string.IsNullOrEmpty(parteLida))
					{
						parte = (aguardaDadosQRCode ? parteLida : parteLida.Replace('\u0003'.ToString(), "\\n"));
						// Starts as one zero byte. The "[NN" branch does not replace it, so that
						// zero is appended.
						bytesParte = new byte[1];
						// Order matters: table names win over pending data, so a data token equal
						// to a tag name is read as the tag.
						if (dicCodBarras.ContainsKey(parte))
						{
							aguardaDadosCodBarras = true;
							bytesParte = dicCodBarras[parte];
						}
						else if (dicQRCodes.ContainsKey(parte))
						{
							// [QRErrorNivelL] expects a data token next; [QRErrorNivelL,M] does
							// not.
							aguardaDadosQRCode = parte != "[QRErrorNivelL,M]";
							bytesParte = dicQRCodes[parte];
						}
						else if (dicComandos.ContainsKey(parte))
						{
							if (parte.Replace("\\n", string.Empty).Substring(0, 3).Equals("[NN"))
							{
								b = dicComandos[parte][0];
							}
							else if (parte.Equals("[QRErrorNivelLTamanho]"))
							{
								bytesParte = dicComandos[parte];
								// Can consume the next token, moving indice past it, so the size
								// calculation looks at the token after it.
								CalculaAjusteQRCODE(ref b, partes, ref indice);
								bytesParte[15] = b;
								// Size is the length of the token after indice plus 3; data "ABC"
								// gives 6.
								bytesParte[35] = CalculaTamanhoQRCODE(partes, indice);
								aguardaDadosQRCode = true;
							}
							else
							{
								bytesParte = dicComandos[parte];
							}
						}
						else if (aguardaDadosCodBarras)
						{
							aguardaDadosCodBarras = false;
							// Barcode data is prefixed by its length: "123" becomes 3 followed by
							// the three text bytes.
							bytesParte = new byte[parte.Length + 1];
							bytesParte[0] = (byte)parte.Length;
							byte[] bytesTexto = Metodos.ConvertStringToByteList(parte);
							Buffer.BlockCopy(bytesTexto, 0, bytesParte, 1, bytesTexto.Length);
						}
						else if (aguardaDadosQRCode)
						{
							aguardaDadosQRCode = false;
							bytesParte = new byte[parte.Length];
							byte[] bytesTexto = Metodos.ConvertStringToByteList(parte);
							Buffer.BlockCopy(bytesTexto, 0, bytesParte, 0, bytesTexto.Length);
						}
						else if (dicFormatacoes.ContainsKey(parte))
						{
							bytesParte = dicFormatacoes[parte];
						}
						else if (parte[0] == '[' && parte.Length == 7 && parte[parte.Length - 1] == ']')
						{
							string k = "[" + parte.Substring(1, 2) + "]";
							string s = parte.Substring(3, 3);
							if (dicFormatacoes.ContainsKey(k))
							{
								bytesParte = (byte[])dicFormatacoes[k].Clone();
								bytesParte[bytesParte.Length - 1] = (byte)Convert.ToInt32(s);
							}
							else
							{
								bytesParte = Metodos.ConvertStringToByteList(parte);
							}
						}
						else
						{
							bytesParte = Metodos.ConvertStringToByteList(parte);
						}
						Array.Resize(ref mensagemConvertida, mensagemConvertida.Length + bytesParte.Length);
						Buffer.BlockCopy(bytesParte, 0, mensagemConvertida, mensagemConvertida.Length - bytesParte.Length, bytesParte.Length);
					}
					checked
					{
						indice++;
					}
				}
				// Every line, the last included, ends with CR LF, so the result ends with 13, 10.
				Array.Resize(ref mensagemConvertida, mensagemConvertida.Length + 2);
				mensagemConvertida[mensagemConvertida.Length - 2] = 13;
				mensagemConvertida[mensagemConvertida.Length - 1] = 10;
			}
			return mensagemConvertida;
		}

		private void CalculaAjusteQRCODE(ref byte Ajuste, string[] Strings, ref int Pointer)
		{
			// Consumes the next token only if it starts with "[NN" and is longer than three
			// characters once char 3 becomes '|' and \n text is removed. Pointer then skips that
			// token even when no table entry matches it.
			if (Pointer + 1 < Strings.Length && !string.IsNullOrWhiteSpace(Strings[Pointer + 1]) && Strings[Pointer + 1].Replace('\u0003', '|').Replace("\\n", string.Empty).Length > 3 && Strings[Pointer + 1].Replace('\u0003', '|').Replace("\\n", string.Empty).Substring(0, 3).Equals("[NN"))
			{
				byte[] ajuste;
				if (dicComandos.TryGetValue(Strings[Pointer + 1].Replace('\u0003'.ToString(), "\\n"), out ajuste))
				{
					Ajuste = ajuste[0];
				}
				Pointer++;
			}
		}

		private static byte CalculaTamanhoQRCODE(string[] Strings, int Pointer)
		{
			byte b = 0;
			if (Pointer + 1 < Strings.Length && !string.IsNullOrWhiteSpace(Strings[Pointer + 1]))
			{
				// Length plus 3 as a byte, so data over 252 characters throws OverflowException.
				// Missing or blank data gives 0.
				b = Convert.ToByte(Strings[Pointer + 1].Length + 3);
			}
			return b;
		}

		internal string StatusBasico()
		{
			return Metodos.ConvertByteListToString(new byte[3] { 16, 4, 20 });
		}

		internal void GravarLista()
		{
			// Empties the shared list in place; ListaStatus keeps the same instance.
			ListaStatus.Clear();
		}

		/// <summary>
		/// Indica se o sistema deverá utilizar códigos de instruções da Lorvitec ou apenas imprimir o próprio texto
		/// </summary>
		public bool UtilizaCaracteresControle
		{
			get
			{
				return utilizaCaracteresControle;
			}
			set
			{
				utilizaCaracteresControle = value;
			}
		}
	}
}
