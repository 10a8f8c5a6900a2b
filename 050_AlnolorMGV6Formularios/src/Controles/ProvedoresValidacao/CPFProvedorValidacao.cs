/*
 * Checks an 11-digit CPF: dots and dashes are stripped, the first 11 characters are read as
 * digits, and both check digits are recomputed by weighted sums modulo 11. Any parse failure or
 * short input makes it invalid.
 */
using System;

namespace Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao
{
    /// <summary>
    /// Provedor de validação do CPF.
    /// </summary>
    public class CPFProvedorValidacao : AbstractProvedorValidacao
    {
        public override bool Valida(string text)
        {
            string aux = text;
            int[] digito = new int[11];
            int soma;
            int resto = 0;

            // Short input throws on indexing and a non-digit throws on parsing; the catch turns
            // both into false. Characters past the eleventh are ignored.
            try
            {
                aux = aux.Replace(".", "");
                aux = aux.Replace("-", "");

                for (int i = 0; i < 11; i++)
                {
                    digito[i] = int.Parse(aux[i].ToString());
                }

                // resto accumulates the first nine digits with weights 10 down to 2, and soma
                // holds that sum's remainder mod 11.
                for (int i = 0; i < 9; i++)
                {
                    resto += (10 - i) * digito[i];
                }
                soma = resto % 11;
                // Remainder 0 or 1 requires check digit 0; otherwise the digit must be 11 minus
                // the remainder, e.g. a sum of 105 leaves 6, so the digit must be 5.
                if ((soma == 1) || (soma == 0))
                {
                    if (digito[9] != 0)
                    {
                        return false;
                    }
                }
                else
                {
                    if (digito[9] != (11 - soma))
                    {
                        return false;
                    }
                }
                resto = 0;

                for (int j = 0; j < 10; j++)
                {
                    resto += (11 - j) * digito[j];
                }

                soma = resto % 11;

                if ((soma == 1) || (soma == 0))
                {
                    if (digito[10] != 0)
                    {
                        return false;
                    }
                }
                else
                {
                    if (digito[10] != (11 - soma))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false for input that isn't 11 characters long, is made of one repeated
        /// character, or equals the sequence below.
        /// </summary>
        private bool ValidaCPFSEstaticos(string cpfApenasNumeros)
        {
            char caractere;
            bool validaSequencial = true;
            if (cpfApenasNumeros.Length != 11)
            {
                return false;
            }
            caractere = cpfApenasNumeros[0];
            foreach (char item in cpfApenasNumeros)
            {
                if (item != caractere)
                {
                    validaSequencial = false;
                    break;
                }
            }
            if (validaSequencial)
                return false;

            //vericar se é o cpf 12345678909, pois existem pessoas que usam ele como padrão
            if (cpfApenasNumeros == "12345678909")
            {
                return false;
            }
            return true;
        }
    }
}
