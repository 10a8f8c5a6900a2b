/*
 * Encrypts a string with CriptografiaTALNEVAN and writes the cipher bytes as hex text, and also
 * reverses that. Criptografa emits two hex digits per byte, and Descriptografa parses those pairs
 * back into bytes before it decrypts. Both methods set the same Chave.
 */
using System;
using talnevan.standard.componentes.Security;
using talnevan.standard.componentes.Utils;

namespace cloud.zalvivik.Guardian.Shared.Static
{
    public static class CriptografiaGuardian
    {
        public const string ValorProtegido = "******";
        public static string Criptografa(string valor)
        {
            // Stays empty when Criptografa reports failure, so a failed encryption returns the
            // empty string.
            string retorno = string.Empty;

            CriptografiaTALNEVAN crip = new CriptografiaTALNEVAN
            {
                Chave = "<CHAVE_CRIPTOGRAFIA>",
                DadoOperacao = MetodosTALNEVAN.ConvertStringToByteList(valor)
            };
            if (crip.Criptografa())
            {
                for (int i = 0; i < crip.ResultadoOperacao.Length; i++)
                {
                    // Base-16 conversion gives lowercase digits with no leading zero, so PadLeft
                    // keeps each byte two characters wide: 10 becomes "0a", and 255 becomes "ff".
                    retorno += Convert.ToString(crip.ResultadoOperacao[i], 16).PadLeft(2, '0');
                }
            }
            return retorno;
        }
        public static string Descriptografa(string valor)
        {
            if (string.IsNullOrEmpty(valor))
            {
                return valor;
            }

            valor = valor.Trim();

            CriptografiaTALNEVAN crip = new CriptografiaTALNEVAN
            {
                Chave = "<CHAVE_CRIPTOGRAFIA>",
                DadoOperacao = new byte[valor.Length / 2]
            };

            int j = 0;
            for (int i = 0; i < crip.DadoOperacao.Length; i++)
            {
                // Reads from the trimmed value, so pairs line up with the byte count. A
                // non-hex pair makes Convert.ToByte throw.
                crip.DadoOperacao[i] = Convert.ToByte(valor.Substring(j,2), 16);
                j += 2;
            }
            
            if (crip.Descriptografa())
            {
                return MetodosTALNEVAN.ConvertByteListToString(crip.ResultadoOperacao).Trim();
            }
            // If decryption fails, the trimmed input is returned, not an empty string.
            return valor;
        }
    }
}
