/*
 * Runs files through the arcfour_init and arcfour_encode routines of RC4.dll and writes the result
 * to a TXT-suffixed file in a destination folder. Both public methods follow one path.
 * TrataChaveSYVITIX turns the key string into bytes, and an unmanaged state block is allocated and
 * initialised with them. The file then passes through arcfour_encode in BUFFER_SIZE chunks and is
 * written out. Each call builds its own state from the key, so the same native routine serves both
 * directions. Any exception makes the methods return false, and their finally blocks free the
 * state block and close the streams.
 */
using System.Runtime.InteropServices;
using System.IO;
using Alnolor.MGV7.Comuns.Exceptions;
using System;

namespace Alnolor.MGV7.Comuns.Criptografia
{
    /// <summary>
    /// Classe para criptografia e descriptografia de arquivos utilizando
    /// RC4.dll.
    /// </summary>
    public class CriptografiaSYVITIXWrapper
    {  
        /// <summary>
        /// Bytes read, transformed and written per loop pass; the last pass may carry fewer.
        /// </summary>
        private const short BUFFER_SIZE = 183;
        /// <summary>
        /// Size in bytes of the unmanaged block passed as the state pointer to both native calls,
        /// allocated per call and freed in finally.
        /// </summary>
        private const short STRUCT_SIZE = 260;

        [DllImport("RC4.dll", EntryPoint = "arcfour_init")]
        private static extern void EXT_RC4_init(IntPtr state, byte[] key, int keyLenght);

        /// <summary>
        /// The result is read back from the same array, so the call works in place; chunks go
        /// through one initialised state in file order.
        /// </summary>
        [DllImport("RC4.dll", EntryPoint = "arcfour_encode")]
        private static extern void EXT_RC4_encode(IntPtr state, byte[] stream, int lenght);

        /// <summary>
        /// Criptografa o arquivo informado.
        /// </summary>
        /// <param name="chave">Chave informada.</param>
        /// <param name="arquivo">Nome do arquivo selecionado.</param>
        /// <param name="pastaDestino">Caminho da pasta de destino do arquivo.</param>
        public static bool CriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            string nomeArquivo;

            FileStream oArquivoEntrada = null; 
            FileStream oArquivoSaida = null;
            IntPtr pInt = IntPtr.Zero;
            int bytesParaEncriptarLidos = 0;
            int tamBufferEnvio = 0;

            byte[] buffer = new byte[BUFFER_SIZE];

            try
            {
                // A key containing byte 1 throws here and lands in the catch, so the method
                // returns false before any file is opened.
                byte[] chave_trata = TrataChaveSYVITIX(chave);
                pInt = Marshal.AllocHGlobal(STRUCT_SIZE);                  
                
                // Keeps the text after the last backslash, then drops its last three characters
                // and appends TXT. For example, C:\dados\ITENS.DAT becomes ITENS.TXT under
                // pastaDestino. A name shorter than three characters makes Substring throw, and
                // the method returns false.
                nomeArquivo = arquivo.Substring(arquivo.LastIndexOf("\\") + 1);
                oArquivoEntrada = File.Open(arquivo, FileMode.Open);

                nomeArquivo = nomeArquivo.Substring(0, nomeArquivo.Length - 3);
                nomeArquivo += "TXT";

                // Adds a backslash only when missing, so C:\saida and C:\saida\ give the same full
                // path.
                if (!pastaDestino.EndsWith("\\")) { pastaDestino += "\\"; }
                nomeArquivo = pastaDestino + nomeArquivo;

                EXT_RC4_init(pInt, chave_trata, Convert.ToInt32(chave.Length));

                // Criado para evitar I/O Exception. 
                if (arquivo.ToUpper() != nomeArquivo.ToUpper())
                    oArquivoSaida = File.Create(nomeArquivo);
                else
                    oArquivoSaida = oArquivoEntrada;

                // When source and output are one stream, reads and writes share its position, so
                // each pass seeks to the chunk offset before reading and again before writing over
                // the bytes just read. A 400-byte file gives chunks at 0, 183 and 366, the last of
                // 34 bytes.
                while (bytesParaEncriptarLidos != oArquivoEntrada.Length)
                {
                    Array.Clear(buffer, 0, buffer.Length);
                    
                    oArquivoEntrada.Seek(bytesParaEncriptarLidos, SeekOrigin.Begin);

                    tamBufferEnvio = oArquivoEntrada.Read(buffer, 0, buffer.Length);
                    EXT_RC4_encode(pInt, buffer, tamBufferEnvio);

                    oArquivoSaida.Seek(bytesParaEncriptarLidos, SeekOrigin.Begin);
                    
                    oArquivoSaida.Write(buffer, 0, tamBufferEnvio);
                    bytesParaEncriptarLidos += tamBufferEnvio;
                }

                return true;
            }
            catch (Exception) { return false; }
            finally
            {
                if (pInt != IntPtr.Zero)
                    Marshal.FreeHGlobal(pInt);

                if(oArquivoSaida != null)
                    oArquivoSaida.Close();

                if(oArquivoEntrada != null)
                    oArquivoEntrada.Close();
            }
        }

        /// <summary>
        /// Shared by all calls to DescriptografaArquivo, so decryptions run one at a time;
        /// CriptografaArquivo does not take it.
        /// </summary>
        private static Object descriptografaLocker = new Object();
        /// <summary>
        /// Descriptografa o arquivo informado.
        /// </summary>
        /// <param name="chave">Chave informada.</param>
        /// <param name="arquivo">Nome do arquivo selecionado.</param>
        /// <param name="pastaDestino">Caminho da pasta de destino do arquivo.</param>
        public static bool DescriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            lock (descriptografaLocker)
            {
                string nomeArquivo;

                FileStream oArquivoEntrada = null;
                FileStream oArquivoSaida = null;
                IntPtr pInt = IntPtr.Zero;
                int bytesParaEncriptarLidos = 0;
                int tamBufferEnvio = 0;

                byte[] buffer = new byte[BUFFER_SIZE];

                try
                {
                    byte[] chave_trata = TrataChaveSYVITIX(chave);
                    pInt = Marshal.AllocHGlobal(STRUCT_SIZE);
                    nomeArquivo = arquivo.Substring(arquivo.LastIndexOf("\\") + 1);
                    oArquivoEntrada = File.Open(arquivo, FileMode.Open);

                    nomeArquivo = nomeArquivo.Substring(0, nomeArquivo.Length - 3);
                    nomeArquivo += "TXT";

                    if (!pastaDestino.EndsWith("\\")) { pastaDestino += "\\"; }
                    nomeArquivo = pastaDestino + nomeArquivo;

                    EXT_RC4_init(pInt, chave_trata, Convert.ToInt32(chave.Length));

                    // There is no same-path check here. If the output names the file already
                    // opened by File.Open, File.Create raises an IOException and the method
                    // returns false.
                    oArquivoSaida = File.Create(nomeArquivo);
                    while (bytesParaEncriptarLidos != oArquivoEntrada.Length)
                    {
                        Array.Clear(buffer, 0, buffer.Length);

                        tamBufferEnvio = oArquivoEntrada.Read(buffer, 0, buffer.Length);
                        bytesParaEncriptarLidos += tamBufferEnvio;

                        EXT_RC4_encode(pInt, buffer, tamBufferEnvio);

                        oArquivoSaida.Write(buffer, 0, tamBufferEnvio);
                    }
                    return true;
                }
                catch (Exception) { return false; }
                finally
                {
                    if (pInt != IntPtr.Zero)
                        Marshal.FreeHGlobal(pInt);

                    if (oArquivoSaida != null)
                        oArquivoSaida.Close();

                    if (oArquivoEntrada != null)
                        oArquivoEntrada.Close();
                }
            }
        }

        /// <summary>
        /// Trata a chave a ser utilizada como entrada no método EXT_RC4_init.
        /// </summary>
        /// <param name="chave">Chave a ser tratada.</param>
        private static byte[] TrataChaveSYVITIX(string chave)
        {
            byte[] arrayChave = new byte[chave.Length];

            // Offset added to most key bytes, alternating 30, 29, 30 and so on from the first
            // character.
            byte acrescimo = 30;

            int auxiliarIndice = 0;

            if (chave == null) { chave = string.Empty; }

            foreach (char caractereChave in chave)
            {
                byte caractereCorrentedaChave = (byte)caractereChave;

                // Bytes 252 to 255 become 39, 13, 10 and 32 plus the offset. Bytes 10, 13 and 32
                // pass unchanged, and byte 1 throws ErroCriptografiaException with code 50. Every
                // other byte gets the offset added, so key AB gives 65+30=95 and 66+29=95. A sum
                // above 255 makes Convert.ToByte throw OverflowException.
                switch (caractereCorrentedaChave)
                {
                    case 255:
                        arrayChave[auxiliarIndice] = Convert.ToByte(32 + acrescimo);
                        break;
                    case 254:
                        arrayChave[auxiliarIndice] = Convert.ToByte(10 + acrescimo);
                        break;
                    case 253:
                        arrayChave[auxiliarIndice] = Convert.ToByte(13 + acrescimo);
                        break;
                    case 252:
                        arrayChave[auxiliarIndice] = Convert.ToByte(39 + acrescimo);
                        break;
                    case 10:
                        arrayChave[auxiliarIndice] = caractereCorrentedaChave;
                        break;
                    case 13:
                        arrayChave[auxiliarIndice] = caractereCorrentedaChave;
                        break;
                    case 32:
                        arrayChave[auxiliarIndice] = caractereCorrentedaChave;
                        break;
                    case 1:
                        throw new ErroCriptografiaException("50");
                    default:
                        arrayChave[auxiliarIndice] = Convert.ToByte(caractereCorrentedaChave + acrescimo);
                        break;
                }

                auxiliarIndice++;

                // The offset flips after every character, including those copied unchanged.
                if (acrescimo == 30)
                { acrescimo = 29; }
                else
                { acrescimo = 30; }
            }

            return arrayChave;
        }
    }
}
