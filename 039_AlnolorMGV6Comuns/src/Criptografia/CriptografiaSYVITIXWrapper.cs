/*
 * Encrypts or decrypts a file with the RC4 routines exported by RC4.dll, keeping the cipher state
 * in unmanaged memory. Both public methods transform the key with TrataChaveSYVITIX, allocate
 * STRUCT_SIZE bytes of state and initialize it once. They then push the file through
 * arcfour_encode in BUFFER_SIZE chunks, so the same call serves both directions. Output is written
 * to the destination folder under the source name with its last three characters replaced by TXT.
 * Any exception becomes a false return, and finally blocks close the streams and free the state.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Alnolor.MGV6.Comuns.Exceptions;

namespace Alnolor.MGV6.Comuns.Criptografia
{
    public class CriptografiaSYVITIXWrapper
    {
        /// <summary>
        /// Bytes read and passed to the native encoder per pass; the same state pointer is reused
        /// for every chunk.
        /// </summary>
        private const short BUFFER_SIZE = 183;
        /// <summary>
        /// Size in bytes of the unmanaged block that arcfour_init fills with the cipher state.
        /// </summary>
        private const short STRUCT_SIZE = 260;
        /// <summary>
        /// Serializes DescriptografaArquivo across threads; CriptografaArquivo does not take this
        /// lock.
        /// </summary>
        private static object descriptografaLocker = new object();

        #region DLLIMPORT

        /// <summary>
        /// Fills the state at the given pointer from the key bytes; keyLenght tells the native side
        /// how many bytes to use.
        /// </summary>
        [DllImport("RC4.dll", EntryPoint = "arcfour_init")]
        static extern void EXT_RC4_init(
           IntPtr state,

           [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 2)]
           byte[] key,
       
           [ MarshalAs(UnmanagedType.I4)]
           int keyLenght       
            );

        /// <summary>
        /// Transforms the first lenght bytes of the buffer and advances the state. The caller then
        /// writes that same buffer, so the result must come back in place.
        /// </summary>
        [DllImport("RC4.dll", EntryPoint = "arcfour_encode")]
        private static extern void EXT_RC4_encode(

            IntPtr state,

            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 2)]
            byte[ ] stream,

           [MarshalAs(UnmanagedType.I4)]
            int lenght
        );
        #endregion

        #region MÉTODOS

        public static bool CriptografaArquivo (
            string chave,
            string arquivo, 
            string pastaDestino)
        {
            string nomeArquivoCriptografado;
            FileStream arquivoAberto = null;
            FileStream criptografaArquivoAberto = null;
            IntPtr state = IntPtr.Zero;
            int posicao = 0;
            int bytesLidos = 0;
            byte[] stream;
            byte[] bufferArquivo = new byte[BUFFER_SIZE];
            try	
	        {
                stream = TrataChaveSYVITIX(chave);
                state = Marshal.AllocHGlobal(System.Convert.ToInt32(STRUCT_SIZE));
                // Keeps only the name after the last backslash; with no backslash LastIndexOf
                // gives -1 and the whole path is kept.
                nomeArquivoCriptografado = arquivo.Substring(arquivo.LastIndexOf("\\") + 1);
                arquivoAberto = File.Open(arquivo, FileMode.Open);

                // Drops the last three characters, so X.DAT becomes X. and then X.TXT. A name
                // shorter than three characters throws here and yields false.
                nomeArquivoCriptografado = nomeArquivoCriptografado.Substring(0, nomeArquivoCriptografado.Length - 3);
                nomeArquivoCriptografado += "TXT";

                if (!pastaDestino.EndsWith(@"\"))
                    pastaDestino += @"\";
                nomeArquivoCriptografado = pastaDestino + nomeArquivoCriptografado;

                // chave.Length equals the transformed key length because TrataChaveSYVITIX emits
                // one byte per character.
                EXT_RC4_init(state, stream, System.Convert.ToInt32(chave.Length));

                //Se o arquivo criptografado for o mesmo arquivo, faz a abertura no mesmo arquivo anterior
                if (arquivo.ToUpper() != nomeArquivoCriptografado.ToUpper())
                {
                    criptografaArquivoAberto = File.Create (nomeArquivoCriptografado);
                }
                else
                {
                    // When the output path equals the input ignoring case, one stream is read and
                    // rewritten in place. That is why the loop seeks to posicao both before
                    // reading and before writing.
                    criptografaArquivoAberto = arquivoAberto;
                }

                // Each pass clears the buffer and reads up to BUFFER_SIZE bytes at posicao. It
                // encodes exactly bytesLidos of them and writes them back at the same offset,
                // continuing until posicao reaches the file length.
                while (posicao != arquivoAberto.Length)
                {
                    Array.Clear(bufferArquivo, 0, bufferArquivo.Length);
                    arquivoAberto.Seek(posicao, SeekOrigin.Begin);
                    bytesLidos = arquivoAberto.Read(bufferArquivo, 0, bufferArquivo.Length);
                    EXT_RC4_encode(state, bufferArquivo, bytesLidos);
                    criptografaArquivoAberto.Seek(posicao, SeekOrigin.Begin);
                    criptografaArquivoAberto.Write(bufferArquivo, 0, bytesLidos);
                    posicao += bytesLidos;
                }

                // Zeroing the pointer after freeing keeps the finally block from freeing it a
                // second time.
                Marshal.FreeHGlobal(state);
                state = IntPtr.Zero;


            return true;
            }
	        catch (Exception)
	        {
		        return false;
	        }
            finally
            {
                // In the same-file case both variables reference one stream; a second Close on a
                // FileStream does nothing.
                if (criptografaArquivoAberto != null)
                    criptografaArquivoAberto.Close();

                if (state != IntPtr.Zero)
                    Marshal.FreeHGlobal(state);

                if (arquivoAberto != null)
                    arquivoAberto.Close();
            }
        }
        
        public static bool DescriptografaArquivo (
            string chave, 
            string arquivo, 
            string pastaDestino)	
        {
            // Only one decryption runs at a time within the process.
            lock (descriptografaLocker)
            {
                IntPtr estadoRC4 = IntPtr.Zero;
                string nomeArquivoDescriptografado;
                FileStream arquivoDescriptografado = null;
                FileStream arquivoAberto = null;
                int posicao = 0;
                int bytesLidos = 0;
                byte[] stream;
                byte[] bufferArquivo = new byte[BUFFER_SIZE];



                try
                {
                    stream = TrataChaveSYVITIX(chave);
                    estadoRC4 = Marshal.AllocHGlobal(System.Convert.ToInt32(STRUCT_SIZE));

                    nomeArquivoDescriptografado = arquivo.Substring(arquivo.LastIndexOf("\\") + 1);
                    arquivoAberto = File.Open(arquivo, FileMode.Open);

                    nomeArquivoDescriptografado = nomeArquivoDescriptografado.Substring(0, nomeArquivoDescriptografado.Length - 3);
                    nomeArquivoDescriptografado += "TXT";
                                        
                    if (!pastaDestino.EndsWith(@"\"))
                        pastaDestino += @"\";
                    nomeArquivoDescriptografado = pastaDestino + nomeArquivoDescriptografado;

                    EXT_RC4_init(estadoRC4, stream, System.Convert.ToInt32(chave.Length));

                    // Creates the output file, replacing any existing file of that name.
                    arquivoDescriptografado = File.Create(nomeArquivoDescriptografado);
                    // Input and output are separate streams here, so plain sequential reads and
                    // writes replace the seeks used for encryption.
                    while (posicao != arquivoAberto.Length)
                    {
                        Array.Clear(bufferArquivo, 0, bufferArquivo.Length);
                        bytesLidos = arquivoAberto.Read(bufferArquivo, 0, bufferArquivo.Length);
                        posicao += bytesLidos;
                        EXT_RC4_encode(estadoRC4, bufferArquivo, bytesLidos);
                        arquivoDescriptografado.Write(bufferArquivo, 0, bytesLidos);
                    }

                    Marshal.FreeHGlobal(estadoRC4);
                    estadoRC4 = IntPtr.Zero;

                    return true;
                }
                catch (Exception)
                {

                    return false;
                }
                finally
                {
                    if (arquivoDescriptografado != null)
                        arquivoDescriptografado.Close();

                    if (estadoRC4 != IntPtr.Zero)
                        Marshal.FreeHGlobal(estadoRC4);

                    if (arquivoAberto != null)
                        arquivoAberto.Close();
                }
            }
        }

        /// <summary>
        /// Builds the byte key from the text key, one byte per character, using only each
        /// character's low byte. An offset alternating 30, 29, 30 and so on is added. Bytes 255 to
        /// 252 map to fixed values plus the offset, 10, 13 and 32 pass through unchanged, and byte
        /// 1 throws ErroCriptografiaException. Key AB gives 65+30=95 and 66+29=95. Any other byte
        /// above 225 at even positions, or above 226 at odd ones, overflows Convert.ToByte and
        /// throws.
        /// </summary>
        private static byte[] TrataChaveSYVITIX(string chave)
        {
            byte[] stream = new byte[chave.Length];
            byte mascaraOffset = 30;
            int position = 0;
            if (chave == null) chave = string.Empty;
            foreach (char c in chave)
            {
                var by = ((byte)c);
                switch (by)
                {
                    case 255: // &nbsp;
                        stream[position] = System.Convert.ToByte(32 + mascaraOffset);
                        break;

                    case 254: // n
                        stream[position] = System.Convert.ToByte(10 + mascaraOffset);
                        break;

                    case 253: // r 
                        stream[position] = System.Convert.ToByte(13 + mascaraOffset);
                        break;

                    case 252: // '
                        stream[position] = System.Convert.ToByte(39 + mascaraOffset);
                        break;

                    case 10:
                    case 13:
                    case 32:
                        stream[position] = by;
                        break;

                    case 1:// Erros na criptografia
                        throw new ErroCriptografiaException("50");

                    default:
                        stream[position] = System.Convert.ToByte(by + mascaraOffset);
                        break;
                }
                position++;
                // The offset toggles after every character, so positions 0, 2, 4 use 30 and
                // positions 1, 3, 5 use 29.
                if (mascaraOffset == 30) mascaraOffset = 29;
                else mascaraOffset = 30;

            }
            return stream;
        }
        #endregion
    }
}
