/*
 * Converts strings to encrypted text and back with the Alnolor.Componentes.Criptografia component,
 * and binds two native libraries that encrypt or decrypt whole files. Each string method creates
 * its own component in a using block, sets Chave, fills DadoOperacao, runs Criptografa or
 * Descriptografa and reads ResultadoOperacao, so calls share no state. The MGV pair writes each
 * encrypted byte as three decimal digits, while the operator methods use two hex digits per byte,
 * so text only decodes with the matching partner.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32.SafeHandles;

namespace Alnolor.MGV7.Comuns.Criptografia
{
    public class CriptografiaMGV7
    {
        /// <summary>
        /// Encrypts with the MGV key and writes each result byte as exactly three decimal digits,
        /// so the output is three times as long as the encrypted byte count.
        /// </summary>
        public static string Criptografa(string conteudoSemCriptografia)
        {
            using (Alnolor.Componentes.Criptografia criptografiaMGV = new Alnolor.Componentes.Criptografia())
            {
                criptografiaMGV.Chave = "<CHAVE_MGV>";

                criptografiaMGV.ConfiguraStringParaDadoOperacao(conteudoSemCriptografia);

                if (!criptografiaMGV.Criptografa())
                {
                    throw new Exception("Impossível criptografar!");
                }

                string conteudoCriptografado = String.Empty;
                for (int i = 0; i < criptografiaMGV.ResultadoOperacao.Length; i++)
                {
                    // The {0:000} format pads each byte (0 to 255) to three digits: bytes 7 and
                    // 200 give "007200". This fixed width lets Descriptografa split the text on
                    // every third character.
                    conteudoCriptografado += String.Format("{0:000}", criptografiaMGV.ResultadoOperacao[i]);
                }

                return conteudoCriptografado;
            }
        }

        /// <summary>
        /// Reverses Criptografa: splits the text into three-digit groups, turns each into a byte,
        /// decrypts with the MGV key and returns the text result, throwing when decryption fails.
        /// </summary>
        public static string Descriptografa(string conteudoCriptografado)
        {
            using (Alnolor.Componentes.Criptografia criptografiaMGV = new Alnolor.Componentes.Criptografia())
            {
                criptografiaMGV.Chave = "<CHAVE_MGV>";
                string dado = conteudoCriptografado;
                // Integer division drops a trailing partial group: "0072001" yields two bytes, and
                // the final "1" is ignored.
                byte[] bytesCriptografados = new byte[dado.Length / 3];
                int indiceCorrente = 0;
                for (int i = 0; i < bytesCriptografados.Length; i++)
                {
                    // A group above 255, such as "300", makes Convert.ToByte throw
                    // OverflowException, and non-digit text makes Convert.ToInt32 throw
                    // FormatException.
                    bytesCriptografados[i] = Convert.ToByte(Convert.ToInt32(dado.Substring(indiceCorrente, 3)));
                    indiceCorrente += 3;
                }
                criptografiaMGV.DadoOperacao = bytesCriptografados;
                if (criptografiaMGV.Descriptografa())
                {
                    return criptografiaMGV.ResultadoOperacaoString;
                }
                else
                {
                    throw new Exception("Impossível descriptografar");
                }
            }
        }

        /// <summary>
        /// Encrypts with the operator key and writes each byte as two uppercase hex digits, the
        /// format both Retira methods below read.
        /// </summary>
        public static string ColocaCriptografiaOperador(string dado)
        {
            using (Alnolor.Componentes.Criptografia criptografiaMGV = new Alnolor.Componentes.Criptografia())
            {
                criptografiaMGV.Chave = "<CHAVE_OPERADOR>";
                criptografiaMGV.DadoOperacao = Alnolor.Componentes.Metodos.ConvertStringToByteList(dado);
                criptografiaMGV.Criptografa();
                string conteudoCriptografado = string.Empty;
                for (int i = 0; i < criptografiaMGV.ResultadoOperacao.Length; i++)
                {
                    // Base-16 conversion of a byte gives one or two lowercase digits, so PadLeft
                    // keeps every byte at two: bytes 10 and 255 give "0aff", upper-cased on return
                    // to "0AFF".
                    conteudoCriptografado += Convert.ToString(criptografiaMGV.ResultadoOperacao[i], 16).PadLeft(2, '0');
                }

                return conteudoCriptografado.ToUpper();
            }
        }

        /// <summary>
        /// Decodes pairs of hex digits from the trimmed text and decrypts with the operator key.
        /// A failed decryption throws.
        /// </summary>
        public static string RetiraCriptografiaOperador(string dado)
        {
            using (Alnolor.Componentes.Criptografia criptografiaMGV = new Alnolor.Componentes.Criptografia())
            {
                criptografiaMGV.Chave = "<CHAVE_OPERADOR>";
                dado = dado.Trim();
                // Each byte takes two characters, so an odd-length input loses its last character.
                criptografiaMGV.DadoOperacao = new byte[dado.Length / 2];
                int indiceCorrente = 0;
                for (int i = 0; i < criptografiaMGV.DadoOperacao.Length; i++)
                {
                    // Convert.ToByte with base 16 accepts upper- or lowercase digits and throws
                    // FormatException on any other character.
                    criptografiaMGV.DadoOperacao[i] = Convert.ToByte(dado.Substring(indiceCorrente, 2), 16);
                    indiceCorrente += 2;
                }
                if (!criptografiaMGV.Descriptografa())
                    throw new Exception("Impossível descriptografar");
                string conteudoCriptografado = Alnolor.Componentes.Metodos.ConvertByteListToString(criptografiaMGV.ResultadoOperacao);

                return conteudoCriptografado;
            }
        }

        /// <summary>
        /// Decodes the same two-hex-digit format as RetiraCriptografiaOperador and decrypts with
        /// the operator key, but returns the raw result bytes instead of text.
        /// </summary>
        public static byte[] RetiraCriptografiaOperadorByteArray(string dado)
        {
            using (Alnolor.Componentes.Criptografia criptografiaMGV = new Alnolor.Componentes.Criptografia())
            {
                criptografiaMGV.Chave = "<CHAVE_OPERADOR>";
                dado = dado.Trim();
                criptografiaMGV.DadoOperacao = new byte[dado.Length / 2];
                int indiceCorrente = 0;
                for (int i = 0; i < criptografiaMGV.DadoOperacao.Length; i++)
                {
                    criptografiaMGV.DadoOperacao[i] = Convert.ToByte(dado.Substring(indiceCorrente, 2), 16);
                    indiceCorrente += 2;
                }
                criptografiaMGV.Descriptografa();

                return criptografiaMGV.ResultadoOperacao;
            }
        }
    }

    /// <summary>
    /// Binds the CriptografaArquivo and DescriptografaArquivo exports of toltx.dll; each wrapper
    /// passes the key, file and destination folder through and reports success only when the native
    /// call returns 1.
    /// </summary>
    public class CriptografiaWrapper
    {
        [DllImport("toltx.dll", EntryPoint = "CriptografaArquivo")]
        private static extern int EXT_CriptografaArquivo(string chave, string arquivo, string pastaDestino);

        [DllImport("toltx.dll", EntryPoint = "DescriptografaArquivo")]
        private static extern int EXT_DescriptografaArquivo(string chave, string arquivo, string pastaDestino);

        public static bool CriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            return EXT_CriptografaArquivo(chave, arquivo, pastaDestino) == 1;
        }

        public static bool DescriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            return EXT_DescriptografaArquivo(chave, arquivo, pastaDestino) == 1;
        }
    }

    /// <summary>
    /// Same shape as CriptografiaWrapper, bound to EncodeFile and DecodeFile in tolcom.dll, whose
    /// decode also hands back a native handle through a ref parameter.
    /// </summary>
    public class CriptografiaBraritoWrapper
    {
        [DllImport("tolcom.dll", EntryPoint = "EncodeFile")]
        private static extern int EXT_CriptografaArquivo(string chave, string arquivo, string pastaDestino);

        [DllImport("tolcom.dll", EntryPoint = "DecodeFile")]
        private static extern int EXT_DescriptografaArquivo(string chave, string arquivo, string pastaDestino, ref uint handle);

        public static bool CriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            return EXT_CriptografaArquivo(chave, arquivo, pastaDestino) == 1;
        }

        public static bool DescriptografaArquivo(string chave, string arquivo, string pastaDestino)
        {
            uint handle = 0;

            int retorno = EXT_DescriptografaArquivo(chave, arquivo, pastaDestino, ref handle);
            //Em 04/05/2016 -> o arquivo mantinha uma trava quando era descriptografado, só destravava quando fechava o sistema.
            //Então fiz esse hack para poder fechar.
            if (retorno == 1)
            {
                // Created with ownsHandle true, so Close releases the native handle; when decoding
                // fails, the handle is left alone.
                SafeFileHandle sfh = new SafeFileHandle((IntPtr)handle, true);
                sfh.Close();
            }

            return retorno == 1;
        }
    }
}
