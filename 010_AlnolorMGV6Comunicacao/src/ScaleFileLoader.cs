/*
 * Reads scale data and files for the program. ReadScaleData returns a string from a hardware key
 * object only when its two checks pass. ReadVerifiedFile and ReadDataFile read a whole file and
 * keep its bytes only if AssinaturaArquivoBin finds the expected signature block near its end. One
 * lock covers key access, and another serializes file reads. The remaining helpers convert values
 * to ASCII digit or letter bytes, copy bytes between pointers and arrays, and normalize key
 * strings.
 */
#region Using

using System;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.Text;
using Alnolor.Componentes;

#endregion

sealed internal class ScaleFileLoader
{
    #region Atributes

    #region Private

    static private readonly object _syncLockChaveSoftware = new object();
    static private readonly object _syncLockLer = new object();
    #endregion

    #endregion

    #region Methods

    #region Static
    /// <summary>
    /// Convert.ToByte maps false/true to 0/1, and OR 0x30 gives '0' or '1'.
    /// </summary>
    static public byte BoolToAsciiDigit(bool value)
    {
        byte b = Convert.ToByte(value);

        return (byte)(b | 0x30);
    }

    /// <summary>
    /// Uses OR rather than addition, so 5 gives 0x35 ('5'); only 0-9 map to digits, and values
    /// outside 0-255 make Convert.ToByte throw.
    /// </summary>
    static public byte IntToAsciiDigit(int value)
    {
        byte b = Convert.ToByte(value);

        return (byte)(b | 0x30);
    }

    /// <summary>
    /// OR 0x40 maps 1 to 'A' and 26 to 'Z'.
    /// </summary>
    static public byte IntToAsciiLetter(int value)
    {
        byte b = Convert.ToByte(value);

        return (byte)(b | 0x40);
    }

    /// <summary>
    /// Copies from pchar2 into pchar1, so the destination is the first argument.
    /// </summary>
    static public unsafe void CopyMemory(byte* pchar1, byte* pchar2, int maxRead)
    {
        byte* p1 = pchar2;
        byte* p2 = pchar1;

        for (int i = 0; i < maxRead; i++)
        {
            *p2 = *p1;
            p2++;
            p1++;
        }
    }

    static public unsafe void CopyPointerToArray(byte[] p1, byte* p2, int maxRead)
    {
        byte* pchar2 = p2;
        int i = 0;

        for (; i < maxRead; i++)
        {
            p1[i] = *pchar2;
            pchar2++;
        }
    }

    static public unsafe void CopyArrayToPointer(byte* pchar1, byte[] pchar2, int maxRead)
    {
        byte* pp1 = pchar1;

        for (int i = 0; i < maxRead; i++)
        {
            *pp1 = pchar2[i];
            pp1++;
        }
    }

    static public string ReadScaleData()
    {
        lock (_syncLockChaveSoftware)
        {
            #region Local
            string result = string.Empty;

            // uID is set before the checks; the key object is disposed in finally, even when
            // validation throws.
            LocalHardKey chave = new LocalHardKey();

            try
            {
                chave.uID = 930121277;

                if (chave.HardHeyValida())
                    if (chave.ValidaSistema(0, EmbeddedTextResources.GetString(-1740985890), EmbeddedTextResources.GetString(-1740985941)) == 1)
                    {
                        result = chave.DadosBalancaMGV;
                    }
            }
            finally
            {
                chave.Dispose();
            }

            return result;
            #endregion  
        }
    }        

    /// <summary>
    /// Missing files and failed signatures both return an empty array with erro set.
    /// </summary>
    static public byte[] ReadVerifiedFile(string file, out string erro)
    {
        #region Diversos

        lock (_syncLockLer)
        {
            erro = string.Empty;

            byte[] t_ = new byte[0];

            System.IO.FileInfo localFileInfo = new System.IO.FileInfo(file);

            if (localFileInfo.Exists)
            {
                #region Arquivo existe


                FileStream localArq;
                t_ = new byte[localFileInfo.Length];

                localArq = null;

                try
                {
                    localArq = new FileStream(file, FileMode.Open, FileAccess.Read);
                    // A single Read call fills the array sized from FileInfo.Length.
                    localArq.Read(t_, 0, t_.Length);
                }
                finally
                {
                    if (localArq != null)
                        localArq.Close();
                }

                #region Verifica a assinatura

                // On a failed check the signature message is extended with the file name, and the
                // bytes are discarded.
                if (!AssinaturaArquivoBin(t_, out erro))
                {
                    erro = erro + EmbeddedTextResources.GetString(-1740980562) + file + EmbeddedTextResources.GetString(-1740985950);
                    Array.Resize(ref t_, 0);
                }

                #endregion

                #endregion
            }
            else
            {
                erro = EmbeddedTextResources.GetString(-1740983793) + file + EmbeddedTextResources.GetString(-1740985984);
            }
            return t_;
        }
        #endregion
    }

    static public byte[] ReadDataFile(string file, out string erro)
    {
        #region SAIDA

        lock (_syncLockLer)
        {
            erro = string.Empty;

            byte[] t_ = new byte[0];

            FileStream localArq;

            // The path joins the common data area from InfoProduto, a fixed folder name and file.
            string area = Alnolor.Componentes.InfoProduto.AreaSalvacaoDadosComum() + System.IO.Path.DirectorySeparatorChar.ToString() + EmbeddedTextResources.GetString(-1740984007) + System.IO.Path.DirectorySeparatorChar.ToString() + file;

            System.IO.FileInfo localFileInfo = new System.IO.FileInfo(area);

            // Unlike ReadVerifiedFile, a missing file here returns an empty array with erro left
            // empty.
            if (localFileInfo.Exists)
            {
                #region Arquivo existe

                localArq = null;
                t_ = new byte[localFileInfo.Length];

                try
                {
                    localArq = new FileStream(area, FileMode.Open, FileAccess.Read);
                    localArq.Read(t_, 0, t_.Length);
                }
                finally
                {
                    if (localArq != null)
                        localArq.Close();
                }

                #region Verifica a assinatura

                if (!AssinaturaArquivoBin(t_, out erro))
                {
                    erro = erro + EmbeddedTextResources.GetString(-1740980562) + file + EmbeddedTextResources.GetString(-1740986007);
                    Array.Resize(ref t_, 0);
                }

                #endregion

                #endregion
            }
            return t_;
        }
        #endregion
    }

    /// <summary>
    /// True only when the buffer is at least 516 bytes long and its signature block matches the
    /// expected text, ignoring case.
    /// </summary>
    static private bool AssinaturaArquivoBin(byte[] buf, out string erro)
    {
        erro = string.Empty;

        String localChar;
        byte[] localBufTemp;
        const int Max = 512;
        int i;
        bool ok = false;

        if ((buf.Length) >= Max + 4)
        {
            //pega os 512 bytes que antecedem os 4 últimos bytes do buffer

            localBufTemp = new byte[Max];

            // Copies the 512 bytes that end 4 bytes before the buffer end; a 1000-byte buffer
            // gives bytes 484-995.
            Buffer.BlockCopy(buf, buf.Length - localBufTemp.Length - 4, localBufTemp, 0, localBufTemp.Length);

            localChar = string.Empty;

            // Aplica a Assinatura
            for (i = 1; i <= 7; i++)
            {
                // The expected signature text is the seven resource strings joined in order 1 to
                // 7.
                switch (i)
                {
                    case 1:
                        localChar = localChar + EmbeddedTextResources.GetString(-1740986039);
                        break;

                    case 2:
                        localChar = localChar + EmbeddedTextResources.GetString(-1740986106);
                        break;

                    case 3:
                        localChar = localChar + EmbeddedTextResources.GetString(-1740985641);
                        break;

                    case 4:
                        localChar = localChar + EmbeddedTextResources.GetString(-1740985756);
                        break;

                    case 5:
                        localChar = localChar + EmbeddedTextResources.GetString(-1740985803);
                        break;

                    case 6:
                        localChar = localChar + EmbeddedTextResources.GetString(-1740985406);
                        break;

                    case 7:
                        localChar = localChar + EmbeddedTextResources.GetString(-1740985453);
                        break;
                }
            }

            string sTemp = Metodos.ConvertByteListToString(localBufTemp);

            // Both sides are uppercased, so only case differences are ignored.
            ok = (sTemp.ToUpper() == localChar.ToUpper());

        }
        else
        {
            // Buffers shorter than 516 bytes fail with this message and never reach the
            // comparison.
            erro = EmbeddedTextResources.GetString(-1740985544);
        }

        return ok;
    }

    static public string NormalizeKey(string sString)
    {
        // Null or empty input is returned unchanged.
        string sResult = sString;
        if (!string.IsNullOrEmpty(sString))
        {
            // Three resource strings are removed wherever they occur, and the rest is uppercased.
            sResult = sString.Replace(EmbeddedTextResources.GetString(-1740987154), string.Empty).Replace(EmbeddedTextResources.GetString(-1740985305), string.Empty)
                             .Replace(EmbeddedTextResources.GetString(-1740987162), string.Empty).ToUpper();

            // If the text starts with the prefix, exactly one leading character is removed.
            if (sResult.StartsWith(EmbeddedTextResources.GetString(-1740987138)))
                sResult = sResult.Substring(1);
        }

        return sResult;
    }

    #endregion

    #endregion
}
