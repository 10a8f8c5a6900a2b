/*
 * Repacks an outgoing message by removing header bytes chosen by the frame and extended modes. It
 * then passes the first two bytes as the opcode and the rest as payload to the PTOL base, which
 * builds the encrypted message. Set both modes before calling GeraMensagem, because it reads them
 * on every call.
 */
using System;
using Alnolor.Componentes;

internal sealed class ResponseFormatter : PTOL
{
    /// <summary>
    /// Zero selects the short layout; any other value lets extendedMode choose between the two
    /// longer layouts.
    /// </summary>
    private int frameMode = 0;
    private int extendedMode = 0;

    public ResponseFormatter()
    {
        this.ValidaChecksumRecepcao = false;
    }

    public int GetFrameMode()
    {
        int num = this.frameMode;
        return num;
    }

    public void SetFrameMode(int aModo)
    {
        this.frameMode = aModo;
    }

    public int GetExtendedMode()
    {
        int num = this.extendedMode;
        return num;
    }

    public void SetExtendedMode(int aModo)
    {
        this.extendedMode = aModo;
    }

    public override int GeraMensagem(byte[] aMensagem, out byte[] aMensagemPrep)
    {
        // The extra room is never filled; only the first length bytes are read afterwards.
        byte[] numArray = new byte[aMensagem.Length + 1024];
        int length;
        // Mode 0 keeps bytes 0-1 and drops bytes 2-3, so a 10-byte input moves bytes 4-9 to 2-7
        // and gives length 8.
        if (frameMode == 0)
        {
            Buffer.BlockCopy((Array)aMensagem, 0, (Array)numArray, 0, 2);
            if (aMensagem.Length > 4)
            {
                Buffer.BlockCopy((Array)aMensagem, 4, (Array)numArray, 2, aMensagem.Length - 4);
                length = aMensagem.Length - 2;
            }
            else
            {
                length = 2;
            }
        }
        else if (this.extendedMode != 0)
        {
            Buffer.BlockCopy((Array)aMensagem, 0, (Array)numArray, 0, 4);
            if (aMensagem.Length > 5)
            {
                Buffer.BlockCopy((Array)aMensagem, 5, (Array)numArray, 4, aMensagem.Length - 5);
            }
            length = aMensagem.Length - 1;
        }
        else
        {
            Buffer.BlockCopy((Array)aMensagem, 0, (Array)numArray, 0, 2);
            if (aMensagem.Length - 5 != 0)
            {
                Buffer.BlockCopy((Array)aMensagem, 5, (Array)numArray, 2, aMensagem.Length - 5);
            }
            length = aMensagem.Length - 3;
        }
        // A key that is already set is kept; only a null or empty one is replaced by the embedded
        // default.
        if (this.Chave == null || this.Chave == string.Empty)
        {
            this.Chave = EmbeddedTextResources.GetString(-1740984873);
        }
        this.ComCriptografia = true;
        this.NumBytesOpCode = 2;

        int cchMultiByte = 0;
        aMensagemPrep = null;
        // Payload after the two opcode bytes, which the base receives separately through OpCode.
        byte[] dadosSemOpCode = new byte[length - 2];
        Buffer.BlockCopy((Array)numArray, 2, (Array)dadosSemOpCode, 0, length - 2);
        char alvo = (char)numArray[0];
        switch (alvo)
        {
            case 'U':
                cchMultiByte = BuildMessageU(numArray, length);
                break;
            case 'W':
                cchMultiByte = BuildMessageW(numArray, length);
                break;
            default:
                this.OpCode = ((char)numArray[0]).ToString();
                this.OpCode = this.OpCode + ((char)numArray[1]).ToString();
                cchMultiByte = base.GeraMensagem(dadosSemOpCode, out aMensagemPrep);
                break;
        }
        return cchMultiByte;
    }

    private int BuildMessageW(byte[] aMensagem, int aNumBytes)
    {
        throw new Exception(EmbeddedTextResources.GetString(-1740984928));
    }

    private int BuildMessageU(byte[] aMensagem, int aNumBytes)
    {
        throw new Exception(EmbeddedTextResources.GetString(-1740984928));
    }
}
