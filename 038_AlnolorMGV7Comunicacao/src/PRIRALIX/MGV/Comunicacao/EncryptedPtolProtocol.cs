/*
 * MensagemPTOL adapts a command buffer to PTOL. GeraMensagem removes header bytes according to two
 * settings and keeps the first two bytes as a two-character opcode. It then turns encryption on,
 * with a fallback key if none is set, and passes the rest to the base builder as payload.
 */
using System;
using Alnolor.Componentes;
using PRIRALIX.MGV.Comunicacao.DesktopService;

namespace Alnolor.Componentes;

public class MensagemPTOL : PTOL
{
	private int _headerMode;

	private int _keepSubCode;

	public MensagemPTOL()
	{
		base.ValidaChecksumRecepcao = false;
	}

	/// <summary>Transceptor of the scale: 0 sends opcode and payload from byte 4 on.</summary>
	public int ConfigFormat
	{
		get { return GetHeaderMode(); }
		set { SetHeaderMode(value); }
	}

	/// <summary>Scale code: with a transceptor, non-zero keeps the sub-code bytes.</summary>
	public int ConfigReceiverAddress
	{
		get { return GetKeepSubCode(); }
		set { SetKeepSubCode(value); }
	}

	public int GetHeaderMode()
	{
		return _headerMode;
	}

	public void SetHeaderMode(int value)
	{
		_headerMode = value;
	}

	public int GetKeepSubCode()
	{
		return _keepSubCode;
	}

	public void SetKeepSubCode(int value)
	{
		_keepSubCode = value;
	}

	public override int GeraMensagem(byte[] data, out byte[] message)
	{
		byte[] buffer = new byte[data.Length + 1024];
		int length;
		// For 10-byte data: mode 0 drops bytes 2 and 3, leaving 8. A non-zero _keepSubCode drops
		// byte 4, leaving 9. Otherwise bytes 2 to 4 go, leaving 7. Bytes 0 and 1 always stay.
		if (_headerMode == 0)
		{
			Buffer.BlockCopy(data, 0, buffer, 0, 2);
			if (data.Length > 4)
			{
				Buffer.BlockCopy(data, 4, buffer, 2, data.Length - 4);
				length = data.Length - 2;
			}
			else
			{
				length = 2;
			}
		}
		else if (_keepSubCode != 0)
		{
			Buffer.BlockCopy(data, 0, buffer, 0, 4);
			if (data.Length > 5)
			{
				Buffer.BlockCopy(data, 5, buffer, 4, data.Length - 5);
			}
			length = data.Length - 1;
		}
		else
		{
			Buffer.BlockCopy(data, 0, buffer, 0, 2);
			if (data.Length - 5 != 0)
			{
				Buffer.BlockCopy(data, 5, buffer, 2, data.Length - 5);
			}
			length = data.Length - 3;
		}
		// A null or empty key is replaced by a default before the base class encrypts.
		if (base.Chave == null || base.Chave == string.Empty)
		{
			base.Chave = g.ahy(1150034292);
		}
		base.ComCriptografia = true;
		base.NumBytesOpCode = 2;
		int result = 0;
		message = null;
		// The payload is the rearranged buffer after its two opcode bytes.
		byte[] payload = new byte[length - 2];
		Buffer.BlockCopy(buffer, 2, payload, 0, length - 2);
		switch ((char)buffer[0])
		{
		case 'U':
			result = BuildUMessage(buffer, length);
			break;
		case 'W':
			result = BuildWMessage(buffer, length);
			break;
		default:
			base.OpCode = ((char)buffer[0]).ToString();
			base.OpCode = base.OpCode + ((char)buffer[1]).ToString();
			result = base.GeraMensagem(payload, out message);
			break;
		}
		return result;
	}

	private int BuildWMessage(byte[] buffer, int length)
	{
		throw new Exception(g.ahy(1150055242));
	}

	private int BuildUMessage(byte[] buffer, int length)
	{
		throw new Exception(g.ahy(1150055242));
	}
}
