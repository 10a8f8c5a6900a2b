/*
 * Builds command frames for a serial reader and decodes its replies byte by byte, with the same
 * frame layout and receive states as MarkTraceSerial plus frames for a parameter list and an
 * enable switch. The inherited maquina field holds the current state, and each received frame byte
 * is stored in msgRec. A complete frame raises OnLeituraPronta with msgRec, its length and whether
 * the checksum matched, and any exception returns to waiting for start byte 11.
 */
using System;

namespace Alnolor.Componentes;

public struct MarkTraceV2EventArgs
{
	private byte[] dado;

	private int tamanho;

	private bool checkSumOK;

	public byte[] Dado
	{
		get
		{
			return dado;
		}
		set
		{
			dado = value;
		}
	}

	public int Tamanho
	{
		get
		{
			return tamanho;
		}
		set
		{
			tamanho = value;
		}
	}

	public bool CheckSumOK
	{
		get
		{
			return checkSumOK;
		}
		set
		{
			checkSumOK = value;
		}
	}
}

public class MarkTraceSerialV2 : Protocolo
{
	private byte[] buffer = new byte[20];

	private byte[] dados = new byte[20];

	private byte comando;

	private byte endereco;

	private byte bytesRestantes;

	private byte indice;

	public event MarkTraceV2EventHandler OnLeituraPronta;

	public MarkTraceSerialV2()
	{
		maquina = EstadoAguardaInicio;
	}

	public byte[] preparaMensagemClearIDBuffer()
	{
		byte[] mensagem = new byte[5] { 10, byte.MaxValue, 2, 68, 0 };
		mensagem[mensagem.Length - 1] = FuncoesCalculo.CalculaCheckSum(mensagem, mensagem.Length - 1);
		return mensagem;
	}

	public byte[] preparaMensagemGen2MultiTagInventory()
	{
		// Size byte 3 counts the command, one zero byte and the checksum.
		byte[] mensagem = new byte[6] { 10, byte.MaxValue, 3, 128, 0, 0 };
		mensagem[mensagem.Length - 1] = FuncoesCalculo.CalculaCheckSum(mensagem, mensagem.Length - 1);
		return mensagem;
	}

	public byte[] preparaMensagemGetIDAndDelete()
	{
		byte[] mensagem = new byte[6] { 10, byte.MaxValue, 3, 64, 1, 0 };
		mensagem[mensagem.Length - 1] = FuncoesCalculo.CalculaCheckSum(mensagem, mensagem.Length - 1);
		return mensagem;
	}

	internal byte[] preparaMensagemLeitura(int? valor)
	{
		// valor goes in byte 4, or 24 when null, and three zero bytes follow before the checksum;
		// values outside 0 to 255 throw OverflowException.
		byte[] mensagem = new byte[9]
		{
			10, byte.MaxValue, 6, 37, ConverteParaByte(valor) ?? 24, 0, 0, 0, 0
		};
		mensagem[mensagem.Length - 1] = FuncoesCalculo.CalculaCheckSum(mensagem, mensagem.Length - 1);
		return mensagem;
	}

	internal byte[] preparaMensagemListaParametros()
	{
		// Size 43 covers the command, the 41 bytes from 40 to 108, and the checksum.
		byte[] mensagem = new byte[46]
		{
			10, byte.MaxValue, 43, 39, 40, 69, 70, 71, 72, 73,
			74, 75, 76, 77, 78, 79, 80, 81, 82, 83,
			84, 85, 86, 87, 88, 89, 90, 91, 92, 93,
			94, 95, 96, 97, 98, 99, 100, 101, 102, 103,
			104, 105, 106, 107, 108, 0
		};
		mensagem[mensagem.Length - 1] = FuncoesCalculo.CalculaCheckSum(mensagem, mensagem.Length - 1);
		return mensagem;
	}

	internal byte[] preparaMensagemHabilita(bool habilitar)
	{
		byte[] mensagem = new byte[7] { 10, byte.MaxValue, 4, 45, 2, 0, 0 };
		// Byte 5 is 1 to enable and 0 to disable; the checksum is computed afterwards so it covers
		// this byte.
		mensagem[5] = (byte)(habilitar ? 1 : 0);
		mensagem[mensagem.Length - 1] = FuncoesCalculo.CalculaCheckSum(mensagem, mensagem.Length - 1);
		return mensagem;
	}

	internal byte? ConverteParaByte(int? d)
	{
		byte? result = null;
		if (d.HasValue)
		{
			result = Convert.ToByte(d);
		}
		return result;
	}

	private void DisparaLeituraPronta(bool checkSumOk)
	{
		if (OnLeituraPronta != null)
		{
			MarkTraceV2EventArgs args = default(MarkTraceV2EventArgs);
			// Handlers receive msgRec itself, not a copy, so they should copy it before the next
			// frame is received.
			args.Dado = msgRec;
			args.Tamanho = indice;
			args.CheckSumOK = checkSumOk;
			OnLeituraPronta(this, args);
		}
	}

	private void EstadoAguardaInicio(byte valor)
	{
		try
		{
			// Resetting indice on every byte discards noise until an 11 arrives.
			indice = 0;
			if (valor == 11)
			{
				msgRec[(int)indice++] = valor;
				maquina = EstadoRecebeEndereco;
			}
		}
		catch
		{
			maquina = EstadoAguardaInicio;
		}
	}

	private void EstadoRecebeEndereco(byte valor)
	{
		try
		{
			endereco = (msgRec[(int)indice++] = valor);
			maquina = EstadoRecebeTamanho;
		}
		catch
		{
			maquina = EstadoAguardaInicio;
		}
	}

	private void EstadoRecebeTamanho(byte valor)
	{
		try
		{
			bytesRestantes = (msgRec[(int)indice++] = valor);
			maquina = EstadoRecebeComando;
		}
		catch
		{
			maquina = EstadoAguardaInicio;
		}
	}

	private void EstadoRecebeComando(byte valor)
	{
		try
		{
			comando = (msgRec[(int)indice++] = valor);
			// Size counts command, data and checksum: with size 3, one data byte is read before
			// the checksum.
			if (--bytesRestantes == 1)
			{
				maquina = EstadoRecebeCheckSum;
			}
			else
			{
				maquina = EstadoRecebeDados;
			}
		}
		catch
		{
			maquina = EstadoAguardaInicio;
		}
	}

	private void EstadoRecebeDados(byte valor)
	{
		try
		{
			// Payloads past 20 bytes drop the frame; the data bytes are also copied into dados
			// starting at offset 0.
			if (indice - 4 < 20)
			{
				dados[indice - 4] = valor;
				msgRec[(int)indice++] = valor;
				if (--bytesRestantes == 1 || indice - 4 > 20)
				{
					maquina = EstadoRecebeCheckSum;
				}
			}
			else
			{
				maquina = EstadoAguardaInicio;
			}
		}
		catch
		{
			maquina = EstadoAguardaInicio;
		}
	}

	private void EstadoRecebeCheckSum(byte valor)
	{
		try
		{
			// indice counts every byte before the checksum, so all of them are covered; a mismatch
			// is still reported, with CheckSumOK false.
			byte checkSum = FuncoesCalculo.CalculaCheckSum(msgRec, indice);
			DisparaLeituraPronta(checkSum == valor);
			maquina = EstadoAguardaInicio;
		}
		catch
		{
			maquina = EstadoAguardaInicio;
		}
	}
}
