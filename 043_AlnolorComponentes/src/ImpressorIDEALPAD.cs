/*
 * Frames outgoing data for a printer and builds or parses short status strings. GeraMensagem wraps
 * the payload between ESC STX plus the stored baud byte and ESC ETX, then appends a checksum byte.
 * The baud byte comes from StatusRetornadoCabecalho. Incoming bytes drive a four-step chain
 * through maquina that waits for 27, then 6, then the baud byte, and raises OnProntoParaEnviar on
 * the byte after that. StatusTransmissao fills frase and dic, which StatusRetorno and StatusAcao
 * encode and then clear.
 */
using System;
using System.Collections.Generic;
namespace Alnolor.Componentes
{
	public class ImpressorIDEALPAD : Protocolo
	{
		/// <summary>
		/// Third header byte of every frame and the third byte the reply chain expects. It stays
		/// zero until StatusRetornadoCabecalho parses it.
		/// </summary>
		private byte baudrateMaquina;
		/// <summary>
		/// Holds the text before the first ';' of each StatusTransmissao call. It grows across
		/// calls until StatusRetorno sends and clears it.
		/// </summary>
		private string frase = string.Empty;
		/// <summary>
		/// Pairs kept until StatusAcao encodes and clears them. Add throws when a key repeats
		/// before that.
		/// </summary>
		private readonly Dictionary<string, string> dic = new Dictionary<string, string>();
		private ErroProtocoloEventHandler errpro;
		private EventHandler statusDisponivel;
		private ErroEstadoImpressorEventHandler erroEstado;

		/// <inheritdoc />
		public event ErroProtocoloEventHandler OnErroProtocolo
		{
			// Lock-free subscribe: combine with the current list, and retry if another thread
			// replaced errpro between the read and CompareExchange.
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

		/// <summary>
		/// Indica que a impressora está pronta para enviar.
		/// </summary>
		public event EventHandler OnProntoParaEnviar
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

		/// <summary>
		/// Indica um erro na máquina de estados da impressora termica.
		/// </summary>
		public event ErroEstadoImpressorEventHandler OnErroNoEstado
		{
			add
			{
				ErroEstadoImpressorEventHandler erroEstadoImpressorEventHandler = erroEstado;
				ErroEstadoImpressorEventHandler erroEstadoImpressorEventHandler2;
				do
				{
					erroEstadoImpressorEventHandler2 = erroEstadoImpressorEventHandler;
					ErroEstadoImpressorEventHandler value2 = (ErroEstadoImpressorEventHandler)System.Delegate.Combine(erroEstadoImpressorEventHandler2, value);
					erroEstadoImpressorEventHandler = System.Threading.Interlocked.CompareExchange(ref erroEstado, value2, erroEstadoImpressorEventHandler2);
				}
				while ((object)erroEstadoImpressorEventHandler != erroEstadoImpressorEventHandler2);
			}
			remove
			{
				ErroEstadoImpressorEventHandler erroEstadoImpressorEventHandler = erroEstado;
				ErroEstadoImpressorEventHandler erroEstadoImpressorEventHandler2;
				do
				{
					erroEstadoImpressorEventHandler2 = erroEstadoImpressorEventHandler;
					ErroEstadoImpressorEventHandler value2 = (ErroEstadoImpressorEventHandler)System.Delegate.Remove(erroEstadoImpressorEventHandler2, value);
					erroEstadoImpressorEventHandler = System.Threading.Interlocked.CompareExchange(ref erroEstado, value2, erroEstadoImpressorEventHandler2);
				}
				while ((object)erroEstadoImpressorEventHandler != erroEstadoImpressorEventHandler2);
			}
		}

		public ImpressorIDEALPAD()
		{
			maquina = Receber;
		}

		/// <summary>
		/// First step of the reply chain. Each step advances only on its expected byte, so any
		/// other byte leaves the chain waiting at the same step rather than restarting.
		/// </summary>
		private void Receber(byte b)
		{
			if (b == 27)
			{
				maquina = ReceberConfirmacao;
			}
		}

		private void ReceberConfirmacao(byte b)
		{
			if (b == 6)
			{
				maquina = ReceberBaudrate;
			}
		}

		/// <summary>
		/// Compares against the value set by StatusRetornadoCabecalho. If that has not run, the
		/// chain waits for zero.
		/// </summary>
		private void ReceberBaudrate(byte b)
		{
			if (b == baudrateMaquina)
			{
				maquina = TratarInformacoesDeRetorno;
			}
		}

		/// <summary>
		/// Any byte after the baud byte completes the reply: listeners are told and the chain
		/// restarts at Receber.
		/// </summary>
		private void TratarInformacoesDeRetorno(byte b)
		{
			if (statusDisponivel != null)
			{
				statusDisponivel(this, new EventArgs());
			}
			maquina = Receber;
		}

		public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
		{
			int pos = 0;
			lock (locker)
			{
				// Os pacotes enviados precisam de um comando inicial
				// ESC STX << Baud rate de retorno >> << DADOS A SEREM ENVIADOS >> ESC ETX CHECK SUM(XOR)
				byte[] mensagemSaida = new byte[Mensagem.Length + 6];
				// The input buffer is the frame without its checksum: 3 header bytes, the payload
				// and 2 footer bytes. The output buffer has one more byte for the checksum. A
				// 2-byte payload gives 7 and 8 bytes, with the checksum at index 7.
				byte[] mensagemEntrada = new byte[Mensagem.Length + 5];

				// preencher o header
				mensagemEntrada[pos] = 27;
				pos += 1;
				mensagemEntrada[pos] = 0x02;
				pos += 1;
				mensagemEntrada[pos] = baudrateMaquina;
				pos += 1;

				// preencher o meio do pacote
				foreach (byte b in Mensagem)
				{
					mensagemEntrada[pos] = b;
					pos += 1;
				}
				// preencher o rodapé
				mensagemEntrada[pos] = 27;
				pos += 1;
				mensagemEntrada[pos] = 0x03;
				pos += 1;

				byte check = FuncoesCalculo.CalculaCheckSum(mensagemEntrada, mensagemEntrada.Length);
				for (int i = 0; i < mensagemEntrada.Length; i++)
				{
					mensagemSaida[i] = mensagemEntrada[i];
				}

				// pos now equals Mensagem.Length + 5, the last index of mensagemSaida.
				mensagemSaida[pos] = check;

				Retorno = mensagemSaida;
				return mensagemSaida.Length;
			}
		}

		internal string StatusBasico()
		{
			return Metodos.ConvertByteListToString(new byte[1] { 20 });
		}

		internal void StatusRetornadoCabecalho(string ProtocoloRetorno)
		{
			// Collects every character after the third '.', and any later dots are kept. For
			// example, "x.y.z.57" yields "57", so baudrateMaquina becomes 57.
			string valorBaudrate = string.Empty;
			int pontosLidos = 0;
			for (int i = 0; i < ProtocoloRetorno.Length; i++)
			{
				char c = ProtocoloRetorno[i];
				if (c == '.' && pontosLidos < 3)
				{
					pontosLidos++;
					continue;
				}
				if (pontosLidos == 3)
				{
					valorBaudrate += c.ToString();
				}
			}
			// With fewer than three dots the string is empty and Convert.ToByte throws
			// FormatException. Values above 255 throw OverflowException.
			baudrateMaquina = Convert.ToByte(valorBaudrate);
		}

		internal void StatusTransmissao(string Protocolo)
		{

			bool lendoFrase = true;
			bool lendoChave = true;
			string chave = string.Empty;
			string valor = string.Empty;
			// The loop stops before the final character, which is never read. "OLA;1=AB;2=C;."
			// yields frase "OLA" and pairs 1→AB and 2→C.
			for (int i = 0; i < Protocolo.Length - 1; i++)
			{
				if (lendoFrase)
				{
					if (Protocolo[i] != ';')
					{
						frase += Protocolo[i].ToString();
					}
					else
					{
						lendoFrase = false;
					}
					continue;
				}
				char c = Protocolo[i];
				switch (c)
				{
					case ';':
						dic.Add(chave, valor);
						lendoChave = true;
						chave = string.Empty;
						valor = string.Empty;
						break;
					default:
						if (lendoChave)
						{
							chave += Protocolo[i].ToString();
						}
						else
						{
							valor += Protocolo[i].ToString();
						}
						break;
					// '=' is never stored, so a second '=' in a pair is dropped. Only ';' returns
					// to reading a key.
					case '=':
						lendoChave = false;
						break;
				}
			}
		}

		internal string StatusRetorno()
		{
			int pos = 0;
			// Layout is 30, the text length, then one byte per character. Convert.ToByte throws if
			// the text exceeds 255 characters or holds a character above 255.
			byte[] mensagem = new byte[frase.Length + 2];
			mensagem[pos] = 30;
			pos += 1;

			mensagem[pos] = Convert.ToByte(frase.Length);
			pos += 1;

			foreach (char c in frase)
			{
				mensagem[pos] = Convert.ToByte(c);
				pos += 1;
			}


			frase = string.Empty;
			return Metodos.ConvertByteListToString(mensagem);
		}

		internal string StatusAcao()
		{
			string retorno = string.Empty;
			if (dic.Count > 0)
			{

				int pos = 0;
				byte[] mensagem = new byte[2];
				mensagem[pos] = 29;
				pos++;
				// Layout is 29, the pair count, then for each pair: the key parsed as a decimal
				// number, the value length and its characters. {"1": "AB"} gives 29, 1, 1, 2, 65,
				// 66. Keys must parse to 0–255.
				mensagem[pos] = Convert.ToByte(dic.Count);
				pos++;
				foreach (KeyValuePair<string, string> item in dic)
				{
					// Grows by two for the key and length bytes, then by one per character, so the
					// array always ends exactly at pos.
					Array.Resize(ref mensagem, mensagem.Length + 2);
					mensagem[pos] = Convert.ToByte(item.Key);
					pos++;
					mensagem[pos] = Convert.ToByte(item.Value.Length);
					pos++;
					string value = item.Value;
					for (int i = 0; i < value.Length; i++)
					{
						char c = value[i];
						Array.Resize(ref mensagem, mensagem.Length + 1);
						mensagem[pos] = Convert.ToByte(c);
						pos++;
					}
				}
				retorno = Metodos.ConvertByteListToString(mensagem);
			}
			// Cleared even when empty; in that case an empty string is returned.
			dic.Clear();
			return retorno;
		}

		internal string StatusFinal()
		{
			return Metodos.ConvertByteListToString(new byte[1] { 19 });
		}
	}
}
