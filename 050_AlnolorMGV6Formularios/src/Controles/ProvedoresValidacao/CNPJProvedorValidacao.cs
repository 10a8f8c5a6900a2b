/*
 * Checks a CNPJ typed with its mask. The text must be 18 characters long, its digits are
 * collected, and the two check digits are recomputed from the first twelve by a weighted sum
 * modulo 11. The text is valid only when both recomputed digits equal the last two digits typed.
 */
using System;

namespace Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao
{
    /// <summary>
    /// ProvedorDeValidação do CNPJ.
    /// </summary>
    public class CNPJProvedorValidacao : AbstractProvedorValidacao
    {
        /// <summary>
        /// Per-position weights for the first check digit, one digit character per position.
        /// </summary>
        private const string MULTIPLICADOR_INICIAL = "543298765432";
        private const string MULTIPLICADOR_DE_VERIFICACAO = "654329876543";

        public override bool Valida(string text)
        {
            string cnpjApenasnumeros = string.Empty;
            string digitoVerificador = string.Empty;
            string cnpj = string.Empty;
            string cnpjCalculado = string.Empty;
            string multiplicador;
            int result = 0;
            int resto = 0;
            char[] caracteres = text.ToCharArray();

            //formato da mascara é 99.999.999/9999-99
            if (text == "" || text.Length != 18)
            {
                return false;
            }
            else
            { // 12.345.678/9012-34
                // Only digits are kept, so the separators can be any non-digit characters in any
                // place, as long as the length is 18 and 14 of the characters are digits.
                foreach (char caractere in caracteres)
                {
                    if (char.IsDigit(caractere))
                    {
                        cnpjApenasnumeros += caractere.ToString();
                    }
                }
                // With any other digit count both strings stay empty, the loop below never runs
                // and the final check fails.
                if (cnpjApenasnumeros.Length == 14)
                {
                    cnpj = cnpjApenasnumeros.Substring(0, cnpjApenasnumeros.Length - 2);
                    digitoVerificador = cnpjApenasnumeros.Substring(cnpjApenasnumeros.Length - 2, 2);
                } // case - if (cnpjApenasnumeros.Length == 14)
                multiplicador = MULTIPLICADOR_INICIAL;
                for (int i = 0; i < digitoVerificador.Length; i++)
                {
                    result = 0;
                    for (int j = 0; j < cnpj.Length; j++)
                    {
                        result = result + Convert.ToInt16(cnpj.Substring(j, 1)) *
                        Convert.ToInt16(multiplicador.Substring(j, 1));
                    }
                    // On the second pass the first computed check digit counts as a thirteenth
                    // digit with weight 2.
                    if (i == 1)
                    {
                        result = result + 2 * resto;
                    }
                    // E.g. a weighted sum of 102 gives 1020 % 11 = 8, so the check digit is 8; a
                    // result of 10 becomes 0.
                    resto = result * 10 % 11;
                    if (resto == 10)
                    {
                        resto = 0;
                    }
                    cnpjCalculado = cnpjCalculado + Convert.ToString(resto).Trim();
                    multiplicador = MULTIPLICADOR_DE_VERIFICACAO;
                } // case - for (int i = 0; i < digitoVerificador.Length; i++)

                if (digitoVerificador.Length == 2 && cnpjCalculado == digitoVerificador)
                {
                    return true;
                } // case - if (digitoVerificador.Length == 2 && cnpjCalculado == digitoVerificador)
                else
                {
                    return false;
                } // case - else de if (digitoVerificador.Length == 2 && cnpjCalculado == digitoVerificador)
            } // case - else de if(text == "" || text.Length != 18)
        } // case - public override bool Valida(string text)

    }
}
