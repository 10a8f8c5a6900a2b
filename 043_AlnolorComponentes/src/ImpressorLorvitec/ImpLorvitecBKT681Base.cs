using System;
using System.Collections.Generic;
using Alnolor.Componentes.Enum;

namespace Alnolor.Componentes.ImpressorLorvitec
{
	/// <summary>
	/// Base for the receipt printer models: turns tagged text into printer command bytes and
	/// decodes the status reply. Subclasses only decide how the job is cut.
	/// </summary>
	public abstract class ImpLorvitecBKT681Base : Protocolo
	{
		private readonly Dictionary<string, byte[]> dicFormatacoes = new Dictionary<string, byte[]>();
		private readonly Dictionary<string, byte[]> dicComandos = new Dictionary<string, byte[]>();
		private readonly Dictionary<string, byte[]> dicQRCodes = new Dictionary<string, byte[]>();
		private readonly Dictionary<string, byte[]> dicCodBarras = new Dictionary<string, byte[]>();

		private readonly List<EnumStatusPossiveisImpressoraTermica> listaStatusBrutos = new List<EnumStatusPossiveisImpressoraTermica>();
		private ErroProtocoloEventHandler errpro;
		private EventHandler statusDisponivel;
		private List<EnumStatusPossiveisImpressoraTermica> listaStatus;
		private bool utilizaCaracteresControle;

		/// <summary>
		/// Receives the framed job, whose last three bytes are still free, and returns the array to
		/// send. It may write into those bytes or grow the array.
		/// </summary>
		public abstract byte[] CortarEjetar(ref byte[] retorno);

		/// <inheritdoc />
		public event ErroProtocoloEventHandler OnErroProtocolo
		{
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

		/// <summary>
		/// Each tag maps to a fixed byte array. The arrays are shared, and CarregaTrecho patches
		/// some of them in place, so a patched value carries over into later jobs.
		/// </summary>
		public ImpLorvitecBKT681Base()
		{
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
			// Status decoding starts by waiting for the first byte of a reply.
			maquina = CriaStatus;
		}

		private void GravarListaStatus(List<EnumStatusPossiveisImpressoraTermica> lista)
		{
			listaStatus = lista;
		}

		#region MaquinasDeEstado

		/// <summary>
		/// Every byte is ignored until 16 arrives. Then the raw list is cleared, so one reply never
		/// mixes with leftovers from an earlier one.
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
		/// After 16, bytes keep being ignored until 15. The next four bytes are then read as status
		/// bytes 1 to 4.
		/// </summary>
		private void StatusImpressora(byte Status)
		{
			if (Status == 15)
			{
				maquina = StatusImpressora1;
			}
		}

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
		/// True only when every bit of the mask is set. A mask of 3 therefore needs both bit 0 and
		/// bit 1.
		/// </summary>
		private bool BitFeito(byte Status, byte BitParaConferir)
		{
			return (Status & BitParaConferir) == BitParaConferir;
		}

		/// <summary>
		/// Mask 3 needs both of the two low bits, unlike the single-bit masks used elsewhere.
		/// </summary>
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

			// The fourth byte finishes the reply. The machine goes back to waiting for 16 before
			// the list is published, so a new reply can start right away.
			maquina = CriaStatus;
			ListaStatus.Clear();
			ListaStatus.AddRange(listaStatusBrutos);
			// If no flag was set, the list holds only ImpressorPronto, so readers never see an
			// empty list after a reply.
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

		/// <summary>
		/// With control characters off, the message is copied through unchanged. With them on, the
		/// output is 02 1B 40, then the translated text, then CRLF if the text doesn't already end
		/// with it, then the cut bytes from CortarEjetar. Any exception raises OnErroProtocolo and
		/// returns 0 with an empty Retorno.
		/// </summary>
		public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
		{
			int result = 0;

			Retorno = new byte[0];

			try
			{
				if (UtilizaCaracteresControle)
				{
					var trecho = CarregaTrecho(Mensagem);

					// The six extra bytes are the three header bytes plus three bytes left free at
					// the end for CortarEjetar.
					Array.Resize(ref Retorno, trecho.Length + 6);
					Retorno[0] = 0x02;
					Retorno[1] = 0x1B;
					Retorno[2] = 0x40;

					Buffer.BlockCopy(trecho, 0, Retorno, 3, trecho.Length);

					// Moves the three free tail bytes two places back and puts CRLF in front of
					// them. For a 10-byte trecho: length 16 grows to 18, CRLF goes at 13 and 14,
					// and 15 to 17 stay free.
					if (trecho[trecho.Length - 2] != 0x0D || trecho[trecho.Length - 1] != 0x0A)
					{
						Array.Resize(ref Retorno, Retorno.Length + 2);
						Retorno[Retorno.Length - 5] = 0x0D;
						Retorno[Retorno.Length - 4] = 0x0A;
					}

					Retorno = CortarEjetar(ref Retorno);

					result = Retorno.Length;
				}
				else
				{
					Array.Resize(ref Retorno, Mensagem.Length);
					Buffer.BlockCopy(Mensagem, 0, Retorno, 0, Mensagem.Length);
					result = Mensagem.Length;
				}
			}
			catch (Exception ex)
			{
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

		/// <summary>
		/// Each '\n' ends a line, and each line gets CRLF appended. Inside a line, '|' separates
		/// tokens. A literal "\n" text is kept from the split by a temporary 0x03 placeholder.
		/// Empty tokens add nothing.
		/// </summary>
		private byte[] CarregaTrecho(byte[] Mensagem)
		{
			string text;
			byte[] array;
			byte[] array2;
			bool flag;
			string[] array3;
			bool flag2;
			string text2;
			// Holds the QR adjustment value. It starts at 8 and can be changed by a "[NN" command
			// token, either earlier in the message or right after the QR size tag.
			byte b = 8;
			string[] array4 = Metodos.ConvertByteListToString(Mensagem).Replace("[n$]", "$&$&$&$&$&$&$&$&$&$&$&$&$&$&$&$&$&$&")
				.Split('\n');
			array2 = new byte[0];
			string[] array5 = array4;
			foreach (string trecho in array5)
			{
				array3 = trecho.Replace("\\n", '\u0003'.ToString()).Split('|');
				flag2 = false;
				flag = false;
				int num2 = 0;
				while (num2 < array3.Length)
				{
					text2 = array3[num2];
					if (!string.IsNullOrEmpty(text2))
					{
						// After a QR tag, the data token keeps its 0x03 placeholders. Every other
						// token has them turned back into literal "\n".
						text = (flag ? text2 : text2.Replace('\u0003'.ToString(), "\\n"));
						array = new byte[1];
						if (dicCodBarras.ContainsKey(text))
						{
							// A barcode tag makes the next token its data, sent with a one-byte
							// length prefix.
							flag2 = true;
							array = dicCodBarras[text];
						}
						else if (dicQRCodes.ContainsKey(text))
						{
							// Every QR tag except "[QRErrorNivelL,M]" makes the next token raw QR
							// data.
							flag = text != "[QRErrorNivelL,M]";
							array = dicQRCodes[text];
						}
						else if (dicComandos.ContainsKey(text))
						{
							if (text.Replace("\\n", string.Empty).Substring(0, 3).Equals("[NN"))
							{
								b = dicComandos[text][0];
							}
							else if (text.Equals("[QRErrorNivelLTamanho]"))
							{
								array = dicComandos[text];
								// Can consume the next token, moving num2 past it, so the size
								// calculation looks at the token after it.
								CalculaAjusteQRCODE(ref b, array3, ref num2);
								// Written into the shared dictionary array, so the value stays
								// there for later calls.
								array[15] = b;
								// The size byte is the data length plus 3. For 20 characters of
								// data it is 23. Convert.ToByte throws if the data has more than
								// 252 characters.
								array[35] = CalculaTamanhoQRCODE(array3, num2);
								flag = true;
							}
							else
							{
								array = dicComandos[text];
							}
						}
						else if (flag2)
						{
							flag2 = false;
							// The length prefix is one byte. Data longer than 255 characters
							// overflows the cast.
							array = new byte[text.Length + 1];
							array[0] = (byte)text.Length;
							byte[] array6 = Metodos.ConvertStringToByteList(text);
							Buffer.BlockCopy(array6, 0, array, 1, array6.Length);
						}
						else if (flag)
						{
							flag = false;
							array = new byte[text.Length];
							byte[] array6 = Metodos.ConvertStringToByteList(text);
							Buffer.BlockCopy(array6, 0, array, 0, array6.Length);
						}
						else if (dicFormatacoes.ContainsKey(text))
						{
							array = dicFormatacoes[text];
						}
						else if (text[0] == '[' && text.Length == 7 && text[text.Length - 1] == ']')
						{
							string k = "[" + text.Substring(1, 2) + "]";
							string s = text.Substring(3, 3);
							if (dicFormatacoes.ContainsKey(k))
							{
								array = (byte[])dicFormatacoes[k].Clone();
								array[array.Length - 1] = (byte)Convert.ToInt32(s);
							}
							else
							{
								array = Metodos.ConvertStringToByteList(text);
							}
						}
						else
						{
							array = Metodos.ConvertStringToByteList(text);
						}
						Array.Resize(ref array2, array2.Length + array.Length);
						Buffer.BlockCopy(array, 0, array2, array2.Length - array.Length, array.Length);
					}
					// The checked block turns a counter overflow into an exception, which
					// GeraMensagem reports through OnErroProtocolo.
					checked
					{
						num2++;
					}
				}
				Array.Resize(ref array2, array2.Length + 2);
				array2[array2.Length - 2] = 13;
				array2[array2.Length - 1] = 10;
			}
			return array2;
		}

		private void CalculaAjusteQRCODE(ref byte Ajuste, string[] Strings, ref int Pointer)
		{
			// Takes the next token only if, after the placeholders and "\n" are removed, it is
			// longer than three characters and starts with "[NN".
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
				b = Convert.ToByte(Strings[Pointer + 1].Length + 3);
			}
			return b;
		}

		/// <summary>
		/// Three-byte status request. The reply is decoded by the CriaStatus state machine.
		/// </summary>
		internal string StatusBasico()
		{
			return Metodos.ConvertByteListToString(new byte[3] { 16, 4, 20 });
		}

		internal void GravarLista()
		{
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
