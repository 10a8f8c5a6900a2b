/*
 * Encrypts and decrypts text with CriptografiaTALNEVAN, falling back to a built-in key when none
 * is given, and builds per-device key strings by concatenation. Crypt converts the text to bytes,
 * encrypts them and hex-encodes the result. Decrypt parses hex pairs back into bytes, decrypts
 * them and trims the recovered string.
 */
using talnevan.standard.componentes.Security;
using talnevan.standard.componentes.Utils;

namespace cloud.zalvivik.comuns.Static
{
	/// <summary>
	/// Wraps CriptografiaTALNEVAN so cipher text travels as a lowercase hex string, two characters per
	/// byte.
	/// </summary>
	public static class ServiceCriptografia
	{
        public static string Crypt(string text, string chave = null)
        {
            if (chave == null)
                chave = "<CHAVE_CRIPTOGRAFIA_PADRAO>";

            var Crypto = new CriptografiaTALNEVAN();

            Crypto.Chave = chave;
            Crypto.DadoOperacao = MetodosTALNEVAN.ConvertStringToByteList(text);

            Crypto.Criptografa();

            var Result = string.Empty;

            // ToString(b, 16) drops leading zeros, so PadLeft keeps each byte at two characters:
            // byte 10 becomes "a", padded to "0a".
            for (int i = 0; i < Crypto.ResultadoOperacao.Length; i++)
                Result += System.Convert.ToString(Crypto.ResultadoOperacao[i], 16).PadLeft(2, '0');

            return Result;
        }

        public static string Decrypt(string text, string chave = null)
        {
            if (chave == null)
                chave = "<CHAVE_CRIPTOGRAFIA_PADRAO>";

            var Crypto = new CriptografiaTALNEVAN();

            Crypto.Chave = chave;
            // Integer division drops an odd trailing character, so 5 trimmed characters give 2
            // bytes.
            Crypto.DadoOperacao = new byte[text.Trim().Length / 2];

            int Aux = 0;

            for (int i = 0; i < Crypto.DadoOperacao.Length; i++)
            {
                Crypto.DadoOperacao[i] = System.Convert.ToByte(text.Substring(Aux, 2), 16);
                Aux += 2;
            }

            Crypto.Descriptografa();

            return MetodosTALNEVAN.ConvertByteListToString(Crypto.ResultadoOperacao).Trim();
        }

        /// <summary>
        /// The two key builders concatenate the same four values in different orders: MGV uses
        /// produto, sharedKey, deviceID, versaoProduto, and MIT uses sharedKey, produto,
        /// versaoProduto, deviceID.
        /// </summary>
        public static string GerarChaveCriptografiaIzixMGV(int produto, string versaoProduto, string deviceID, string sharedKey)
        {
            return produto + sharedKey + deviceID + versaoProduto;
        }

        public static string GerarChaveCriptografiaIzixMIT(int produto, string versaoProduto, string deviceID, string sharedKey)
        {
            return sharedKey + produto + versaoProduto + deviceID;
        }
    }
}
