/*
 * Encrypts or decrypts a file with the RC4 routines in RC4.dll and writes the result as a .TXT
 * file in a target folder. Both public methods turn the text key into bytes with
 * TrataChaveSYVITIX, allocate unmanaged memory for the cipher state, initialise it once, and then
 * pass the file through it in 183-byte chunks. RC4 XORs data with a keystream, so the same encode
 * routine works in both directions. Any exception is caught and reported as false, and the finally
 * blocks free the state memory and the streams.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;


namespace TALNEVAN.MGV.Integracao.Arquivos.Criptografia
{
    /// <summary>
    /// Static only: each call allocates and frees its own cipher state, so calls never share it.
    /// </summary>
    public class CriptografiaSYVITIXWrapper
    {
        /// <summary>
        /// Chunk size for each read and write. The state block keeps the keystream position from
        /// one chunk to the next.
        /// </summary>
        private const short BUFFER_SIZE = 183;
        private const short STRUCT_SIZE = 260; //new buffer size.  

        [DllImport("RC4.dll", EntryPoint = "arcfour_init", CharSet = CharSet.Ansi)]
        static extern void EXT_RC4_init(IntPtr state, byte[] key, Int32 keyLenght);

        [DllImport("RC4.dll", EntryPoint = "arcfour_encode", CharSet = CharSet.Ansi)]
        static extern void EXT_RC4_encode(IntPtr state, byte[] stream, Int32 lenght);

        public static bool CriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            string nomeArquivo;
            FileStream fsDestino = null, fsBase = null;
            IntPtr temp = IntPtr.Zero;
            Int32 bytesLidos = 0;
            Int32 totalLido = 0;
            byte[] chaveRC4;
            byte[] buffer = new byte[BUFFER_SIZE];

            try
            {
                chaveRC4 = TrataChaveSYVITIX(chave);

                temp = Marshal.AllocHGlobal(STRUCT_SIZE);
                // Keeps the name after the last backslash and replaces its last three characters
                // with TXT. For example, C:\dados\ITENS.mim becomes ITENS.TXT in pastaDestino.
                nomeArquivo = arquivo.Substring(arquivo.LastIndexOf("\\") + 1);
                fsBase = File.Open(arquivo, FileMode.Open);
                nomeArquivo = nomeArquivo.Substring(0, nomeArquivo.Length - 3);
                nomeArquivo = nomeArquivo + "TXT";

                if (!pastaDestino.EndsWith("\\"))
                    pastaDestino = pastaDestino + "\\";

                nomeArquivo = pastaDestino + nomeArquivo;

                // Passes the character count as the key length. This matches chaveRC4 because
                // TrataChaveSYVITIX makes one byte per character.
                EXT_RC4_init(temp, chaveRC4, Convert.ToInt32(chave.Length));

                // When the output path equals the input path, ignoring case, the file is encrypted
                // in place through the same stream.
                if (arquivo.ToUpper() != nomeArquivo.ToUpper())
                {
                    fsDestino = File.Create(nomeArquivo);
                }
                else
                {
                    fsDestino = fsBase; // mesmo nome... vamos cifrar o ja existente....
                }

                // Ends when the bytes processed equal the file length. An empty file skips the
                // loop and still returns true.
                while (totalLido != fsBase.Length)
                {
                    System.Array.Clear(buffer, 0, (int)BUFFER_SIZE);

                    // Both Seek calls are needed for the in-place case, where fsBase and fsDestino
                    // share one position. After reading bytes 0-182 the position is 183, so the
                    // write must seek back to 0, and the next read must seek forward to 183.
                    fsBase.Seek(totalLido, SeekOrigin.Begin);
                    bytesLidos = fsBase.Read(buffer, 0, buffer.Length);
                    EXT_RC4_encode(temp, buffer, bytesLidos);

                    fsDestino.Seek(totalLido, SeekOrigin.Begin);
                    fsDestino.Write(buffer, 0, bytesLidos);
                    totalLido += bytesLidos;
                }
                return true;
            }
            catch (Exception)
            {
                // A missing file, a key containing 0x01 and a key-byte overflow all end here as
                // false, with no detail.
                return false;
            }
            finally
            {
                if (temp != IntPtr.Zero)
                    Marshal.FreeHGlobal(temp); //free memory allocation.
                if (fsDestino != null)
                    fsDestino.Close();
                if (fsBase != null)
                    fsBase.Close();
            }
        }

        /// <summary>
        /// Uses the same naming and key handling as CriptografaArquivo. It always creates a
        /// separate output file and reads sequentially, so it needs no Seek.
        /// </summary>
        public static bool DescriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            IntPtr rc4_struct_ptr = IntPtr.Zero;
            string nomeArquivo;
            FileStream fsDestino = null, fsBase = null;
            Int32 totalLido = 0;
            Int32 bytesLidos = 0;
            byte[] chaveRC4;
            byte[] buffer = new byte[BUFFER_SIZE];

            try
            {
                chaveRC4 = TrataChaveSYVITIX(chave);

                rc4_struct_ptr = Marshal.AllocHGlobal(STRUCT_SIZE);
                nomeArquivo = arquivo.Substring(arquivo.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                fsBase = File.Open(arquivo, FileMode.Open);
                nomeArquivo = nomeArquivo.Substring(0, nomeArquivo.Length - 3);
                nomeArquivo = nomeArquivo + "TXT";

                if (!pastaDestino.EndsWith("\\"))
                    pastaDestino = pastaDestino + "\\";

                nomeArquivo = pastaDestino + nomeArquivo;

                // Fresh state on every call, so decryption starts the keystream from the key
                // exactly as encryption did.
                EXT_RC4_init(rc4_struct_ptr, chaveRC4, Convert.ToInt32(chave.Length));
                fsDestino = File.Create(nomeArquivo);

                while (totalLido != fsBase.Length)
                {
                    System.Array.Clear(buffer, 0, (int)BUFFER_SIZE);
                    bytesLidos = fsBase.Read(buffer, 0, buffer.Length);
                    totalLido += bytesLidos;
                    EXT_RC4_encode(rc4_struct_ptr, buffer, bytesLidos);
                    fsDestino.Write(buffer, 0, bytesLidos);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (rc4_struct_ptr != IntPtr.Zero)
                    Marshal.FreeHGlobal(rc4_struct_ptr); //free memory allocation.
                if (fsDestino != null)
                    fsDestino.Close();
                if (fsBase != null)
                    fsBase.Close();
            }
        }

        /// <summary>
        /// Maps each key character to one byte by adding 30 and 29 in turn. For example, "AB" gives
        /// 65+30=95 and 66+29=95.
        /// </summary>
        private static byte[] TrataChaveSYVITIX(string chave)
        {
            byte[] retorno = new byte[chave.Length];
            byte byteIncremetado = 30;
            int posArray = 0;
            if (chave == null)
                chave = string.Empty;

            foreach (char item in chave)
            {
                // The cast keeps only the low 8 bits of the char, so characters above 255 fold
                // onto that range.
                switch ((byte)item)
                {
                    // Bytes 0xFC-0xFF are replaced by small values before the offset is added,
                    // which keeps their sums within a byte.
                    case 0xFF:
                        {   //Cifra especial para ASCII 255 (255+30) gera erro em formatos como French-Canada

                            retorno[posArray] = Convert.ToByte(0x20 + byteIncremetado);
                            break;
                        }
                    case 0xFE:
                        {   ////Número 10 = Line feed (LF) + 30 = 40 --> ( ) (Tecla de Fim de Ciclo)
                            retorno[posArray] = Convert.ToByte(0x0A + byteIncremetado); //10 + 30 
                            break;
                        }
                    case 0xFD:
                        {   ////Número 13 = Carriage return (CR) + 30 = 43 --> (+) (Tecla de adição)
                            retorno[posArray] = Convert.ToByte(0x0D + byteIncremetado); //13 + 30 
                            break;
                        }
                    case 0xFC:
                        {    //Cifra especial para ASCII 252 (252+39) gera erro em formatos como Czech  
                            retorno[posArray] = Convert.ToByte(0x27 + byteIncremetado);  //39 + 30
                            break;
                        }

                    // LF, CR and space are copied unchanged with no offset, but the 30/29
                    // alternation still advances.
                    case 0xA: // Line Feed Control Code
                    case 0xD: // Carriage Return Control Code
                    case 0x20: // Espaço
                        {
                            //Mantem como estava - SYVITIX ira decifrar de forma incorreta !!!!
                            retorno[posArray] = (byte)item;
                            break;
                        }
                    // A 0x01 character aborts with code 50. Both callers catch this and return
                    // false.
                    case 0x1:
                        {
                            //Controle de Nula quebra a sequencia de descriptografar do componente SYVITIX, por isso retorna um erro
                            throw new ErroCriptografiaException("50");
                        }

                    default:
                        {
                            // Other bytes above 225 can push the sum past 255 (226+30=256).
                            // Convert.ToByte then throws OverflowException, and the callers return
                            // false.
                            retorno[posArray] = Convert.ToByte((byte)item + byteIncremetado);
                            break;
                        }
                }
                posArray++;
                // The offset flips after every character, so each position's parity decides
                // whether 30 or 29 is added.
                if (byteIncremetado == 30)
                    byteIncremetado = 29;
                else
                    byteIncremetado = 30;
            }

            return retorno;
        }
    }
}
