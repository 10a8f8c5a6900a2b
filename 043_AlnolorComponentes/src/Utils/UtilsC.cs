/*
 * Parses a weight string to a float, returning 0 when the string is null, empty or not a number.
 */
using System;

namespace Alnolor.Componentes.Utils
{
    class UtilsC
    {
        public static float obtemPesoSinotico(string dado)
        {
            float pesoSinotico = 0;

            try
            {
                string dadosFor = dado;
                // A minus sign followed by spaces, as in "-  12", becomes "-12" before
                // Convert.ToSingle.
                if (dado[0] == '-')
                {
                    dadosFor = dado.Substring(1, dado.Length - 1);
                    dadosFor = '-' + dadosFor.Trim();
                }
                pesoSinotico = Convert.ToSingle(dadosFor.Trim());

            }
            catch (Exception ex)
            {
                pesoSinotico = 0;
            }

            return pesoSinotico;
        }
    }
}
