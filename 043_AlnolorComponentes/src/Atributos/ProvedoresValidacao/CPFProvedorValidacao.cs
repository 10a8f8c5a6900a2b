/*
 * Validates a CPF. It removes two strings from the text, then rejects input that is not 11
 * characters long or is one repeated character. Finally it recomputes both check digits with
 * descending weights.
 */
#region

using System;

#endregion

namespace Alnolor.Componentes.Atributos.ProvedoresValidacao
{
    public class CPFProvedorValidacao : AbstractProvedorValidacao
    {
        public CPFProvedorValidacao()
        {
        }

        public override Boolean Valida(string text)
        {
            int[] digitos;
            int soma;
            int resto;
            Boolean ret;

            var cpf = text;
            digitos = new int[11];
            soma = 0;
            // Any exception, such as a non-digit reaching int.Parse or a null text, is caught and
            // returns false.
            try
            {
                cpf = cpf.Replace(bt.xx(-742170159), String.Empty);
                cpf = cpf.Replace(bt.xx(-742170151), String.Empty);
                if (!TestaCPFRepetidos(cpf))
                    return false;

                for (var i = 0; i < 11; i++)
                    digitos[i] = int.Parse(cpf[i].ToString());
                for (var i = 0; i < 9; i++)
                    soma += (10 - i)*digitos[i];
                // Weights run from 10 down to 2 over the first nine digits. A remainder of 0 or 1
                // requires digit 9 to be 0; otherwise it must be 11 minus the remainder. For
                // example, a sum of 162 gives 162 % 11 = 8, so digit 9 must be 3.
                resto = soma%11;
                if (resto == 1 || resto == 0)
                {
                    if (digitos[9] != 0)
                    {
                        return false;
                    }
                }
                else if (digitos[9] != (11 - resto))
                    return false;

                soma = 0;
                // The second check repeats this over ten digits with weights 11 down to 2, so the
                // first check digit takes part in it.
                for (var i = 0; i < 10; i++)
                    soma += (11 - i)*digitos[i];
                resto = soma%11;
                if (resto == 1 || resto == 0)
                {
                    if (digitos[10] != 0)
                    {
                        return false;
                    }
                }
                else if (digitos[10] != (11 - resto))
                    return false;
                ret = true;
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        private Boolean TestaCPFRepetidos(string cpf)
        {

            if (cpf.Length != 11) return false;
            else
            {
                var d = cpf[0];
                var igual = true;
                foreach (var c in cpf)
                {
                    if (c != d)
                    {
                        igual = false;
                        break;
                    }
                }
                if (igual) return false;
            }

            // One further fixed string from bt.xx is also rejected.
            if (cpf == bt.xx(-742170175))
                return false;

            return true;

        }
    }
}
