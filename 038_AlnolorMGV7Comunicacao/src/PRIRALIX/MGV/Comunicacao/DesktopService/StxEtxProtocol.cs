/*
 * Frames and parses messages laid out as STX (0x02), a status byte, data with every DLE (0x10)
 * doubled, DLE ETX, and an XOR checksum over everything after STX. Incoming bytes go to whichever
 * method the base maquina field holds. Each method sets the next: WaitForStx, ReadStatusByte,
 * ReadData, ReadChecksum, then back. After each frame the ack status is set and handlers are
 * raised; GeraMensagem sends that status in the next frame.
 */
using System;
using System.Threading;
using Alnolor.Componentes;

namespace PRIRALIX.MGV.Comunicacao.DesktopService;

internal sealed class StxEtxProtocol : Protocolo
{
	private byte _receivedStatus;

	private byte _ackStatus;

	private byte _checksum;

	private bool _dleReceived;

	private EventHandler _messageReceived;

	public StxEtxProtocol()
	{
		base.maquina = WaitForStx;
	}

	public byte GetReceivedStatus()
	{
		return _receivedStatus;
	}

	public byte GetAckStatus()
	{
		return _ackStatus;
	}

	public override int GeraMensagem(byte[] data, out byte[] message)
	{
		// Sized for the worst case, where every data byte is doubled, plus five framing bytes.
		// Data {0x41, 0x10} becomes 02, status, 41, 10, 10, 10, 03, checksum, where the checksum
		// is status ^ 41 ^ 10 ^ 03 because the doubled pair cancels.
		byte[] buffer = new byte[data.Length * 2 + 5];
		int length = 0;
		buffer[length] = 2;
		length++;
		byte checksum = 0;
		buffer[length] = _ackStatus;
		length++;
		checksum = (byte)(checksum ^ _ackStatus);
		int last = data.Length - 1;
		for (int index = 0; index <= last; index++)
		{
			buffer[length] = data[index];
			length++;
			checksum = (byte)(checksum ^ data[index]);
			if (data[index] == 16)
			{
				buffer[length] = data[index];
				length++;
				checksum = (byte)(checksum ^ data[index]);
			}
		}
		buffer[length] = 16;
		length++;
		checksum = (byte)(checksum ^ 0x10u);
		buffer[length] = 3;
		length++;
		checksum = (byte)(checksum ^ 3u);
		buffer[length] = checksum;
		length++;
		message = new byte[length];
		Buffer.BlockCopy(buffer, 0, message, 0, length);
		return length;
	}

	public void Reset()
	{
		maquina = WaitForStx;
	}

	/// <summary>
	/// Adds the handler without a lock. The combined delegate is stored only if the field still
	/// holds the value read; otherwise the loop retries with the newer value.
	/// </summary>
	public void AddMessageReceivedHandler(EventHandler handler)
	{
		EventHandler current = _messageReceived;
		EventHandler previous;
		do
		{
			previous = current;
			EventHandler combined = (EventHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange(ref _messageReceived, combined, previous);
		}
		while (current != previous);
	}

	public void RemoveMessageReceivedHandler(EventHandler handler)
	{
		EventHandler current = _messageReceived;
		EventHandler previous;
		do
		{
			previous = current;
			EventHandler remaining = (EventHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange(ref _messageReceived, remaining, previous);
		}
		while (current != previous);
	}

	public byte[] GetReceivedMessage()
	{
		return msgRec;
	}

	public int GetReceivedLength()
	{
		return bytesMsgRec;
	}

	private void WaitForStx(byte value)
	{
		try
		{
			if (value == 2)
			{
				maquina = ReadStatusByte;
			}
		}
		catch
		{
			maquina = WaitForStx;
		}
	}

	private void ReadStatusByte(byte value)
	{
		try
		{
			_receivedStatus = value;
			_checksum = value;
			bytesMsgRec = 0;
			Array.Clear(msgRec, 0, msgRec.Length);
			maquina = ReadData;
			_dleReceived = false;
		}
		catch
		{
			maquina = WaitForStx;
		}
	}

	private void StoreByte(byte value)
	{
		if (bytesMsgRec < msgRec.Length)
		{
			msgRec[bytesMsgRec] = value;
			bytesMsgRec++;
		}
	}

	/// <summary>
	/// Every byte, including each DLE and the final ETX, goes into the checksum. DLE ETX ends the
	/// data and DLE DLE stores one 0x10. An ETX without a DLE is stored as data, and a DLE followed
	/// by any other byte is dropped while that byte is kept.
	/// </summary>
	private void ReadData(byte value)
	{
		try
		{
			_checksum = (byte)(_checksum ^ value);
			switch (value)
			{
				case 3:
					if (_dleReceived)
					{
						maquina = ReadChecksum;
					}
					else
					{
						StoreByte(value);
					}
					break;
				case 16:
					if (_dleReceived)
					{
						_dleReceived = false;
						StoreByte(value);
					}
					else
					{
						_dleReceived = true;
					}
					break;
				default:
					_dleReceived = false;
					StoreByte(value);
					break;
			}
		}
		catch
		{
			maquina = WaitForStx;
		}
	}

	private void ReadChecksum(byte value)
	{
		try
		{
			_ackStatus = 0;
			// A matching checksum gives 6 and a mismatch gives 21, but only when data was
			// received; an empty frame leaves 0.
			_ackStatus = ((_checksum != value) ? ((bytesMsgRec > 0) ? ((byte)21) : _ackStatus) : ((bytesMsgRec > 0) ? ((byte)6) : _ackStatus));
			if (_messageReceived != null)
			{
				_messageReceived(this, new EventArgs());
			}
			maquina = WaitForStx;
		}
		catch
		{
			maquina = WaitForStx;
		}
	}
}
