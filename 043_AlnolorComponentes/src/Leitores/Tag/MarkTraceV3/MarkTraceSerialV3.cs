/*
 * Builds command frames for a tag reader and parses its reply frames one byte at a time. Each
 * Preparar method fills a fixed byte array and overwrites its last byte with
 * FuncoesCalculo.CalculaCheckSum over the bytes before it. Replies pass through a chain of
 * handlers stored in the inherited maquina delegate. Each handler stores one byte in the inherited
 * msgRec buffer, advances posicao and sets the next handler. Any exception sends the chain back to
 * AguardarInicio. When the checksum byte arrives, OnLeituraPronta is raised and the chain
 * restarts.
 */
using System;

namespace Alnolor.Componentes.Leitores.Tag.MarkTraceV3
{
	public class MarkTraceSerialV3 : Protocolo
	{
		/// <summary>
		/// Bytes of the current reply still to come, counted down from the length byte. The frame
		/// ends when this reaches 1, leaving only the checksum.
		/// </summary>
		private byte bytesRestantes;

		/// <summary>
		/// Number of reply bytes stored in msgRec so far, which is also the index of the next
		/// write.
		/// </summary>
		private byte posicao;

		private byte estado;

		public MarkTraceSerialV3()
		{
			maquina = new FuncaoMaquinaEstado(AguardarInicio);
		}

		/// <summary>
		/// Starts with an empty handler, so raising the event needs no null check.
		/// </summary>
		public event MarkTraceV3EventHandler OnLeituraPronta = delegate { };

		public byte[] PrepararMensagemAngariarVersaoFirmware()
		{
			// The third byte equals the frame length minus 3, the count of bytes after it
			// including the checksum: here 5 - 3 = 2. The same holds for every frame built below
			// (14 → 11, 9 → 6, 6 → 3, 46 → 43).
			byte[] mensagem = new byte[]
			{
				10,
				byte.MaxValue,
				2,
				34,
				0
			};
			mensagem[mensagem.Length - 1] = FuncoesCalculo.CalculaCheckSum(mensagem, mensagem.Length - 1);
			return mensagem;
		}

		public byte[] PrepararMensagemLimpezaBufferId()
		{
			byte[] mensagem = new byte[]
			{
				10,
				byte.MaxValue,
				2,
				68,
				0
			};
			mensagem[mensagem.Length - 1] = FuncoesCalculo.CalculaCheckSum(mensagem, mensagem.Length - 1);
			return mensagem;
		}

		public byte[] PrepararMensagemLerEpcTagGen2()
		{
			byte[] mensagem = new byte[]
			{
				10,
				byte.MaxValue,
				11,
				132,
				2,
				0,
				0,
				2,
				6,
				0,
				0,
				0,
				0,
				0
			};
			mensagem[mensagem.Length - 1] = FuncoesCalculo.CalculaCheckSum(mensagem, mensagem.Length - 1);
			return mensagem;
		}

		/// <summary>
		/// A null potencia sends the default 24. Values outside 0–255 make Convert.ToByte throw
		/// OverflowException out of this method.
		/// </summary>
		public byte[] PreparaDefinicaoDePotencia(int? potencia)
		{
			byte[] mensagem = new byte[]
			{
				10,
				byte.MaxValue,
				6,
				37,
				ConverterPotencia(potencia) ?? 24,
				0,
				0,
				0,
				0
			};
			mensagem[mensagem.Length - 1] = FuncoesCalculo.CalculaCheckSum(mensagem, mensagem.Length - 1);
			return mensagem;
		}

		public byte[] PrepararObterTag()
		{
			byte[] mensagem = new byte[]
			{
				10,
				byte.MaxValue,
				3,
				64,
				1,
				0
			};
			mensagem[mensagem.Length - 1] = FuncoesCalculo.CalculaCheckSum(mensagem, mensagem.Length - 1);
			return mensagem;
		}

		public byte[] PrepararMensagemDefinicaoFrequencia()
		{
			byte[] mensagem = new byte[]
			{
				10,
				byte.MaxValue,
				43,
				39,
				40,
				69,
				70,
				71,
				72,
				73,
				74,
				75,
				76,
				77,
				78,
				79,
				80,
				81,
				82,
				83,
				84,
				85,
				86,
				87,
				88,
				89,
				90,
				91,
				92,
				93,
				94,
				95,
				96,
				97,
				98,
				99,
				100,
				101,
				102,
				103,
				104,
				105,
				106,
				107,
				108,
				0
			};
			mensagem[mensagem.Length - 1] = FuncoesCalculo.CalculaCheckSum(mensagem, mensagem.Length - 1);
			return mensagem;
		}

		private static byte? ConverterPotencia(int? d)
		{
			byte? result = null;
			if (d != null)
			{
				result = new byte?(Convert.ToByte(d));
			}
			return result;
		}

		/// <summary>
		/// Tamanho is posicao at checksum time, so it counts the header, status and data bytes but
		/// not the checksum.
		/// </summary>
		private void NotificarLeituraPronta(bool d)
		{
			MarkTraceV3EventArgs e = new MarkTraceV3EventArgs
			{
				Dado = msgRec,
				Tamanho = posicao,
				CheckSumOk = d,
				Estado = estado
			};
			MarkTraceV3EventHandler onLeituraPronta = OnLeituraPronta;
			onLeituraPronta(this, e);
		}

		/// <summary>
		/// posicao is reset on every byte here, so any byte other than 11 is dropped while waiting,
		/// and a start byte begins a fresh frame.
		/// </summary>
		private void AguardarInicio(byte d)
		{
			try
			{
				posicao = 0;
				if (d == 11)
				{
					msgRec[posicao] = d;
					posicao += 1;
					maquina = new FuncaoMaquinaEstado(LerSegundoByte);
				}
			}
			catch
			{
				maquina = new FuncaoMaquinaEstado(AguardarInicio);
			}
		}

		private void LerSegundoByte(byte d)
		{
			try
			{
				msgRec[posicao] = d;
				posicao += 1;
				maquina = new FuncaoMaquinaEstado(LerTamanho);
			}
			catch
			{
				maquina = new FuncaoMaquinaEstado(AguardarInicio);
			}
		}

		private void LerTamanho(byte d)
		{
			try
			{
				bytesRestantes = d;
				msgRec[posicao] = d;
				posicao += 1;
				maquina = new FuncaoMaquinaEstado(LerEstado);
			}
			catch
			{
				maquina = new FuncaoMaquinaEstado(AguardarInicio);
			}
		}

		/// <summary>
		/// Worked case: a length byte of 3 leaves 2 after this decrement, so one data byte follows
		/// and then the checksum. A length of 2 goes straight to VerificarCheckSum with no data.
		/// </summary>
		private void LerEstado(byte d)
		{
			try
			{
				msgRec[posicao] = d;
				posicao += 1;
				bytesRestantes -= 1;
				estado = d;
				if (bytesRestantes == 1)
				{
					maquina = new FuncaoMaquinaEstado(VerificarCheckSum);
				}
				else
				{
					maquina = new FuncaoMaquinaEstado(LerDados);
				}
			}
			catch
			{
				maquina = new FuncaoMaquinaEstado(AguardarInicio);
			}
		}

		/// <summary>
		/// posicao - 4 is the number of data bytes already stored. At most 20 are kept, and a 21st
		/// data byte abandons the frame without raising the event.
		/// </summary>
		private void LerDados(byte d)
		{
			try
			{
				if (posicao - 4 < 20)
				{
					msgRec[posicao] = d;
					posicao += 1;
					bytesRestantes -= 1;
					if (bytesRestantes == 1 || posicao - 4 > 20)
					{
						maquina = new FuncaoMaquinaEstado(VerificarCheckSum);
					}
				}
				else
				{
					maquina = new FuncaoMaquinaEstado(AguardarInicio);
				}
			}
			catch
			{
				maquina = new FuncaoMaquinaEstado(AguardarInicio);
			}
		}

		/// <summary>
		/// The checksum covers msgRec from index 0 up to posicao, every stored byte of the frame.
		/// The event fires whether or not it matches.
		/// </summary>
		private void VerificarCheckSum(byte d)
		{
			try
			{
				byte b = FuncoesCalculo.CalculaCheckSum(msgRec, posicao);
				NotificarLeituraPronta(b == d);
				maquina = new FuncaoMaquinaEstado(AguardarInicio);
			}
			catch
			{
				maquina = new FuncaoMaquinaEstado(AguardarInicio);
			}
		}
	}
}
