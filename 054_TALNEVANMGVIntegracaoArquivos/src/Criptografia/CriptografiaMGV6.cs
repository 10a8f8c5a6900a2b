/*
 * Encrypts and decrypts data by driving a new CriptografiaTALNEVAN per call with one of two fixed
 * keys. The MGV6 pair writes each encrypted byte as three decimal digits and throws if the engine
 * reports failure. The operator group writes each byte as two uppercase hex digits and returns
 * whatever the engine leaves in ResultadoOperacao.
 */
using System;
using talnevan.standard.componentes.Security;
using talnevan.standard.componentes.Utils;

namespace TALNEVAN.MGV.Integracao.Arquivos.Criptografia
{
    public class CriptografiaMGV6
    {
        /// <summary>
        /// Recebe uma string e devolve a mesma criptografada.
        /// </summary>
        /// <param name="conteudoSemCriptografia">String que desejamos criptografar.</param>
        public static string Criptografa(string conteudoSemCriptografia)
        {
            var cript = new CriptografiaTALNEVAN();

            cript.Chave = "<CHAVE_MGV6>";
            cript.ConfiguraStringParaDadoOperacao(conteudoSemCriptografia);

            if (cript.Criptografa() == false)
                throw new Exception("Impossível criptografar!");

            string retorno = string.Empty;

            // Each byte becomes exactly three digits, so 7 gives "007" and 200 gives "200";
            // Descriptografa relies on this fixed width to split the text back into bytes.
            for (int i = 0; i < cript.ResultadoOperacao.Length; i++)
                retorno += string.Format("{0:000}", cript.ResultadoOperacao[i]);

            return retorno;
        }

        /// <summary>
        /// Recebe uma string criptografada e retorna a mesma descriptografada.
        /// </summary>
        /// <param name="conteudoCriptografado">String que desejamos descriptografar.</param>
        public static string Descriptografa(string conteudoCriptografado)
        {
            var cript = new CriptografiaTALNEVAN();

            cript.Chave = "<CHAVE_MGV6>";
            var conteudo = conteudoCriptografado;
            // Integer division drops any trailing one or two characters, so a 7-character input
            // yields two bytes.
            var dadoConvertido = new byte[conteudo.Length / 3];

            int posição = 0;

            for (int i = 0; i < dadoConvertido.Length; i++)
            {
                // Each three-digit chunk is parsed as a decimal number, so "255" gives 255; a
                // chunk above 255 makes Convert.ToByte throw OverflowException, and non-digits
                // throw FormatException.
                dadoConvertido[i] = Convert.ToByte(Convert.ToInt32(conteudo.Substring(posição, 3)));
                posição += 3;
            }

            cript.DadoOperacao = dadoConvertido;

            // ResultadoOperacaoString is read only when the engine reports success.
            if (cript.Descriptografa())
                return cript.ResultadoOperacaoString;
            else
                throw new Exception("Impossível descriptografar");
        }

        //O resultado de saída é em Hexa.
        public static string ColocaCriptografiaOperador(string dado)
        {
            var cript = new CriptografiaTALNEVAN();
            cript.Chave = "<CHAVE_OPERADOR>";

            cript.DadoOperacao = MetodosTALNEVAN.ConvertStringToByteList(dado);

            cript.Criptografa();

            var result = string.Empty;

            // Each byte is written in base 16 and padded to two characters, so 10 becomes "0a" and
            // then "0A" after ToUpper; the output is always twice as long as the byte count.
            for (int z = 0; z < cript.ResultadoOperacao.Length; z++)
                result += Convert.ToString(cript.ResultadoOperacao[z], 16).PadLeft(2, '0');

            return result.ToUpper();
        }

        //O resultado de saída é em Hexa.
        public static string ColocaCriptografiaOperadorByteArray(byte[] dado)
        {
            var cript = new CriptografiaTALNEVAN();
            cript.Chave = "<CHAVE_OPERADOR>";

            cript.DadoOperacao = dado;

            cript.Criptografa();

            var result = string.Empty;

            // This uses the same two-character hex encoding as ColocaCriptografiaOperador, applied
            // to the caller's bytes without any string conversion.
            for (int z = 0; z < cript.ResultadoOperacao.Length; z++)
                result += Convert.ToString(cript.ResultadoOperacao[z], 16).PadLeft(2, '0');

            return result.ToUpper();
        }

        //O dado de entrada é em Hexa.
        public static string RetiraCriptografiaOperador(string dado)
        {
            var cript = new CriptografiaTALNEVAN();
            cript.Chave = "<CHAVE_OPERADOR>";

            // There is one byte per pair of hex characters, counted on the trimmed text, so an odd
            // length drops the last character.
            cript.DadoOperacao = new Byte[dado.Trim().Length / 2];
            int z2 = 0;

            for (int z = 0; z < cript.DadoOperacao.Length; z++)
            {
                // Each pair is read as base 16, so "0A" or "0a" gives 10; a pair that is not hex
                // throws FormatException.
                cript.DadoOperacao[z] = Convert.ToByte(dado.Substring(z2, 2), 16);
                z2 += 2;
            }

            cript.Descriptografa();

            // The decrypted bytes go back to text through MetodosTALNEVAN, the counterpart of the
            // conversion in ColocaCriptografiaOperador.
            return MetodosTALNEVAN.ConvertByteListToString(cript.ResultadoOperacao);
        }

        //O dado de entrada é em Hexa.
        public static byte[] RetiraCriptografiaOperadorByteArray(string dado)
        {
            var cript = new CriptografiaTALNEVAN();
            cript.Chave = "<CHAVE_OPERADOR>";

            cript.DadoOperacao = new Byte[dado.Trim().Length / 2];
            int z2 = 0;

            for (int z = 0; z < cript.DadoOperacao.Length; z++)
            {
                cript.DadoOperacao[z] = Convert.ToByte(dado.Substring(z2, 2), 16);
                z2 += 2;
            }

            cript.Descriptografa();

            // Returns the decrypted bytes unchanged, matching ColocaCriptografiaOperadorByteArray.
            return cript.ResultadoOperacao;
        }
    }
}
