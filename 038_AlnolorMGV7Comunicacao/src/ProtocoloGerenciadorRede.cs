using System;
using System.Diagnostics;
using System.Threading;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao
{
/// <summary>
/// Frames payloads as STX(2), address/response byte, data with each 0x10 doubled, then DLE(0x10)
/// ETX(3) and an XOR checksum, and decodes the same layout one byte at a time.
/// </summary>
public class ProtocoloGerenciadorRede : Protocolo
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private EventHandler stateChanged = null;
    private byte address = 0;
    private byte responseCode = 0;
    private byte checksum = 0;
    private bool escapePending = false;

    public ProtocoloGerenciadorRede()
    {
        // The receive state machine always starts out hunting for the STX byte.
        maquina = new FuncaoMaquinaEstado(WaitForStart);
    }

    public byte GetAddress()
    {
        byte b = address;
        return b;
    }

    public byte GetResponseCode()
    {
        byte b = responseCode;
        return b;
    }

    /// <summary>
    /// Example: payload {0x41, 0x10} becomes 02, rc, 41, 10, 10, 10, 03, cs. Here cs is the XOR of
    /// every byte after STX. The doubled 0x10 cancels itself in that XOR.
    /// </summary>
    public override int GeraMensagem(byte[] aMensagem, out byte[] aMensagemPrep)
    {
        byte[] buffer = new byte[aMensagem.Length * 2 + 5];
        int index = 0;
        buffer[index++] = 2;
        byte frameChecksum = 0;
        // The current responseCode goes in the address slot, so a reply carries the status of the
        // last decoded frame.
        buffer[index++] = responseCode;
        frameChecksum ^= responseCode;
        for (int position = 0; position < aMensagem.Length; position++)
        {
            buffer[index++] = aMensagem[position];
            frameChecksum ^= aMensagem[position];
            if (aMensagem[position] == 16)
            {
                buffer[index++] = aMensagem[position];
                frameChecksum ^= aMensagem[position];
            }
        }
        buffer[index++] = 16;
        frameChecksum ^= 16;
        buffer[index++] = 3;
        frameChecksum ^= 3;
        buffer[index++] = frameChecksum;
        aMensagemPrep = new byte[index];
        Buffer.BlockCopy(buffer, 0, aMensagemPrep, 0, index);
        return index;
    }

    /// <summary>Acknowledge code the manager put in the address slot (6 releases the queue head).</summary>
    public byte Retorno
    {
        get { return GetAddress(); }
    }

    /// <summary>Result of the last decoded frame: 6 good checksum, 21 bad, 0 empty.</summary>
    public byte Opcode
    {
        get { return GetResponseCode(); }
    }

    public byte[] DadosProtocolo
    {
        get { return GetReceivedMessage(); }
    }

    public int QuantidadeDadosProtocolo
    {
        get { return GetReceivedByteCount(); }
    }

    /// <summary>Raised when a frame has been decoded (the manager's poll).</summary>
    public event EventHandler OnProcessoFila
    {
        add { AddStateChanged(value); }
        remove { RemoveStateChanged(value); }
    }

    /// <summary>Raised when a packet is put in the transmit queue.</summary>
    public event EventHandler OnPuttingPacketFilasTransmissao;

    public void Reset()
    {
        ResetState();
    }

    public void ResetState()
    {
        maquina = new FuncaoMaquinaEstado(WaitForStart);
    }

    /// <summary>
    /// Lock-free add: it retries the compare-exchange until no other thread has swapped the
    /// delegate in between.
    /// </summary>
    public void AddStateChanged(EventHandler aHandler)
    {
        EventHandler comparand = stateChanged;
        EventHandler previous;
        do
        {
            previous = comparand;
            EventHandler value = (EventHandler)Delegate.Combine(previous, aHandler);
            comparand = Interlocked.CompareExchange<EventHandler>(ref this.stateChanged, value, previous);
        }
        while (comparand != previous);
    }

    public void RemoveStateChanged(EventHandler aHandler)
    {
        EventHandler previous;
        EventHandler comparand = stateChanged;
        do
        {
            previous = comparand;
            EventHandler alvo = (EventHandler)Delegate.Remove(previous, aHandler);
            comparand = Interlocked.CompareExchange<EventHandler>(ref this.stateChanged, alvo, previous);
        }
        while (comparand != previous);
    }

    public byte[] GetReceivedMessage()
    {
        return msgRec;
    }

    public int GetReceivedByteCount()
    {
        return bytesMsgRec;
    }

    /// <summary>
    /// Bytes before STX are discarded.
    /// </summary>
    private void WaitForStart(byte aByte)
    {
        try
        {
            if ((int)aByte == 2)
                maquina = new FuncaoMaquinaEstado(ReadAddress);
        }
        catch
        {
            maquina = new FuncaoMaquinaEstado(WaitForStart);
        }
    }

    private void ReadAddress(byte aByte)
    {
        try
        {
            // The checksum is seeded with the address byte, so the address is covered just as the
            // sender's first XOR covers it.
            address = aByte;
            checksum = aByte;
            bytesMsgRec = 0;
            // Clearing here, not after a frame completes, keeps the last message readable until
            // the next frame's address byte arrives.
            Array.Clear(msgRec, 0, msgRec.Length);
            maquina = new FuncaoMaquinaEstado(ReadData);
            escapePending = false;
        }
        catch
        {
            maquina = new FuncaoMaquinaEstado(WaitForStart);
        }
    }

    /// <summary>
    /// Bytes beyond the buffer's capacity are silently dropped, and bytesMsgRec stops at
    /// msgRec.Length.
    /// </summary>
    private void StoreByte(byte aByte)
    {
        if (bytesMsgRec >= msgRec.Length)
            return;
        msgRec[bytesMsgRec] = aByte;
        ++bytesMsgRec;
    }

    private void ReadData(byte aByte)
    {
        try
        {
            // Every byte up to and including the terminating ETX is XORed, matching the sender,
            // which includes DLE and ETX in its checksum.
            checksum ^= aByte;
            switch (aByte)
            {
                // A lone 3 is data. Only DLE followed by 3 ends the frame.
                case 3:
                    if (escapePending)
                    {
                        maquina = new FuncaoMaquinaEstado(ReadChecksum);
                        break;
                    }
                    StoreByte(aByte);
                    break;
                case 16:
                    if (escapePending)
                    {
                        escapePending = false;
                        StoreByte(aByte);
                        break;
                    }
                    escapePending = true;
                    break;
                default:
                    // After a DLE, a byte other than 0x10 or 3 is stored and the DLE itself is
                    // dropped.
                    escapePending = false;
                    StoreByte(aByte);
                    break;
            }
        }
        catch
        {
            maquina = new FuncaoMaquinaEstado(WaitForStart);
        }
    }

    private void ReadChecksum(byte aByte)
    {
        try
        {
            // The code is 6 for a good checksum, 21 for a bad one, and 0 for an empty frame
            // whatever the checksum. Handlers are notified in all three cases.
            responseCode = (byte)0;
            if ((int)checksum == (int)aByte)
            {
                if (bytesMsgRec > 0)
                    responseCode = (byte)6;
            }
            else if (bytesMsgRec > 0)
                responseCode = (byte)21;
            if (stateChanged != null)
                stateChanged(this, new EventArgs());
            maquina = new FuncaoMaquinaEstado(WaitForStart);
        }
        catch
        {
            maquina = new FuncaoMaquinaEstado(WaitForStart);
        }
    }
}
}
