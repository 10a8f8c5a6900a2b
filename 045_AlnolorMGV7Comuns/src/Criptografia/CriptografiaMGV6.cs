/*
 * String-level encryption helpers built on Alnolor.Componentes.Criptografia, each creating and
 * disposing its own instance. Two key names are used. General data is encoded as three decimal
 * digits per byte, and operator data as two uppercase hex digits per byte. Each encrypting method
 * sets the key and input, runs the operation and encodes ResultadoOperacao. Each inverse parses
 * that text back into bytes before decrypting, and any failed operation throws a plain Exception.
 */
using System;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns.Criptografia
{
    public class CriptografiaMGV6
    {
        #region Método

        public static string Criptografa(string conteudoSemCriptografia)
        {
            using (Alnolor.Componentes.Criptografia criptografa = new Componentes.Criptografia())
            {
                criptografa.Chave = "CHAVE_DADOS";
                criptografa.ConfiguraStringParaDadoOperacao(conteudoSemCriptografia);

                if (!criptografa.Criptografa())
                    throw new Exception("Impossível criptografar!");

                string conteudo = string.Empty;
                // Every byte becomes exactly three digits, so the text is three times the byte
                // count; bytes 7 and 200 give 007200.
                for (int i = 0; i < criptografa.ResultadoOperacao.Length; i++)
                    conteudo += string.Format("{0:000}", criptografa.ResultadoOperacao[i]);

                return conteudo;
            }
        }

        public static string Descriptografa(string conteudoCriptografado)
        {
            using (Alnolor.Componentes.Criptografia criptografa = new Componentes.Criptografia())
            {
                criptografa.Chave = "CHAVE_DADOS";

                string conteudo = conteudoCriptografado;
                // Integer division drops a trailing partial group. A group with non-digits throws
                // FormatException, and one above 255 throws OverflowException.
                byte[] criptografado = new byte[conteudo.Length / 3];
                int k = 0;
                for (int i = 0; i < criptografado.Length; i++)
                {
                    criptografado[i] = Convert.ToByte(Convert.ToInt32(conteudo.Substring(k, 3)));
                    k += 3;
                }

                criptografa.DadoOperacao = criptografado;

                // The result comes from ResultadoOperacaoString, whereas the operator variant
                // converts ResultadoOperacao with Metodos.ConvertByteListToString.
                if (criptografa.Descriptografa())
                    return criptografa.ResultadoOperacaoString;
                else
                    throw new Exception("Impossível descriptografar");
            }
        }


        ///<summary>Coloca a Criptografia nos Dados do Operador
        /// </summary>
        ///<param name="dado">Dado Original</param>
        ///<returns>Retorna o dado criptografado</returns>
        public static string ColocaCriptografiaOperador(string dado)
        {
            using (Alnolor.Componentes.Criptografia criptografa = new Alnolor.Componentes.Criptografia())
            {
                criptografa.Chave = "CHAVE_OPERADOR";
                // Bytes come from Metodos.ConvertStringToByteList, which
                // RetiraCriptografiaOperador pairs with ConvertByteListToString on the way back.
                criptografa.DadoOperacao = Metodos.ConvertStringToByteList(dado);
                if (!criptografa.Criptografa())
                    throw new Exception("Impossível criptografar!");

                string preenche = string.Empty;
                // Each byte becomes two hex digits padded with a leading zero, so 10 gives 0a, and
                // the final ToUpper turns that into 0A.
                for (int j = 0; j < criptografa.ResultadoOperacao.Length; j++)
                    preenche += Convert.ToString(criptografa.ResultadoOperacao[j], 16).PadLeft(2, '0');
                return preenche.ToUpper();
            }
        }

        ///<summary>tira a Criptografia nos Dados do Operador
        /// </summary>
        ///<param name="dado">Dado Criptografado</param>
        ///<returns>Retorna o dado descriptografado</returns>
        public static string RetiraCriptografiaOperador(string dado)
        {
            using (Alnolor.Componentes.Criptografia criptografa = new Alnolor.Componentes.Criptografia())
            {
                criptografa.Chave = "CHAVE_OPERADOR";
                // Trimming keeps surrounding spaces from shifting the hex pairs; an odd length
                // loses its last digit through the integer division below.
                dado = dado.Trim();
                criptografa.DadoOperacao = new byte[dado.Length / 2];

                int inc = 0;
                for (int i = 0; i < criptografa.DadoOperacao.Length; i++)
                {
                    // Base-16 Convert.ToByte accepts either letter case, so the uppercase output
                    // of ColocaCriptografiaOperador parses back.
                    criptografa.DadoOperacao[i] = Convert.ToByte(dado.Substring(inc, 2), 16);
                    inc = inc + 2;
                }
                if (!criptografa.Descriptografa())
                    throw new Exception("Impossível descriptografar");
                return Metodos.ConvertByteListToString(criptografa.ResultadoOperacao);
            }
        }
        /// <summary>
        /// Faz a descriptografia do cod operador, e retorna um byte array a ser utilizado
        /// em qualquer comando
        /// </summary>
        public static byte[] RetiraCriptografiaOperadorByteArray(string dado)
        {
            using (Alnolor.Componentes.Criptografia criptografa = new Alnolor.Componentes.Criptografia())
            {
                criptografa.Chave = "CHAVE_OPERADOR";
                dado = dado.Trim();
                criptografa.DadoOperacao = new byte[dado.Length / 2];

                int inc = 0;
                for (int i = 0; i < criptografa.DadoOperacao.Length; i++)
                {
                    criptografa.DadoOperacao[i] = Convert.ToByte(dado.Substring(inc, 2), 16);
                    inc = inc + 2;
                }
                if (!criptografa.Descriptografa())
                    throw new Exception("Impossível descriptografar");
                // Same decoding as RetiraCriptografiaOperador, but the raw decrypted bytes are
                // returned without converting them to a string.
                return criptografa.ResultadoOperacao;
            }
        }
        #endregion
    }
}
