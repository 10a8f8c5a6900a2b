/*
 * Builds command frames for a serial reader and parses its replies one byte at a time. Each
 * preparaMensagem method fills a fixed frame and writes FuncoesCalculo.CalculaCheckSum of all
 * earlier bytes into the last byte. Incoming bytes go to the state method held in the inherited
 * maquina field, in the order start byte 11, address, size, command, data, checksum. The states
 * store the frame bytes in msgRec and choose the next state, and any exception drops back to
 * waiting for a start byte. A complete frame raises OnLeituraPronta.
 */
using System;

namespace Alnolor.Componentes;

public struct MarkTraceEventArgs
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

public class MarkTraceSerial : Protocolo
{
	private byte[] buffer = new byte[20];

	private byte[] dados = new byte[20];

	private byte comando;

	private byte endereco;

	private byte bytesRestantes;

	private byte indice;

	public event MarkTraceEventHandler OnLeituraPronta;

	public MarkTraceSerial()
	{
		maquina = EstadoAguardaInicio;
	}

	public byte[] preparaMensagemClearIDBuffer()
	{
		// The third byte counts the bytes after it, here command plus checksum, 2.
		byte[] mensagem = new byte[5] { 10, byte.MaxValue, 2, 68, 0 };
		mensagem[mensagem.Length - 1] = FuncoesCalculo.CalculaCheckSum(mensagem, mensagem.Length - 1);
		return mensagem;
	}

	public byte[] preparaMensagemGen2MultiTagIdentify()
	{
		byte[] mensagem = new byte[5] { 10, byte.MaxValue, 2, 128, 0 };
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
		// A null valor becomes 24; a value above 255 or below 0 makes Convert.ToByte throw
		// OverflowException.
		byte[] mensagem = new byte[7]
		{
			10, byte.MaxValue, 4, 37, ConverteParaByte(valor) ?? 24, 1, 0
		};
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
			MarkTraceEventArgs args = default(MarkTraceEventArgs);
			// Dado is msgRec itself, which the next frame overwrites, so handlers must copy what
			// they keep.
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
			// indice is reset for every byte, so bytes other than 11 are simply discarded.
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
			// Example: size 2 leaves 1 after the command, so the frame is 11, address, 2, command,
			// checksum with no data; size 4 leaves two data bytes.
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
			// Data beyond 20 bytes abandons the frame and waits for a new start byte.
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
			// The checksum covers the start, address, size, command and data bytes, indice of
			// them, and the result is reported whether or not it matches.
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
