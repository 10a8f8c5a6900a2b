/*
 * Input provider for a date mask. For each typed digit it strips the separator strings, inserts
 * the digit at the caret and lays the separators back in. Valida accepts text that splits into
 * three integers forming a real day, month and year.
 */
#region

using System;

#endregion

namespace Alnolor.Componentes.Atributos.ProvedoresValidacao
{
    public class DataProvedorValidacao : AbstractProvedorValidacao
    {
        public DataProvedorValidacao()
        {
        }

        public override String ValidaEntrada(string texto, char novoCaractere, int indice)
        {
            // Non-digits, and any digit once the text has 10 characters, leave the text unchanged.
            if (Char.IsDigit(novoCaractere) && texto.Length < 10)
            {
                var result = DesplotaMascaraData(texto);

                // The caret must be mapped from the masked text to the separator-free text; an
                // index past that length makes Substring throw.
                indice = Ajusta(indice);
                var parte1 = result.Substring(0, indice);
                var parte2 = result.Substring(indice);

                result = String.Format(bt.xx(-742170061), parte1, novoCaractere, parte2);
                texto = PlotaMascaraData(result);
            }
            return texto;
        }

        private String PlotaMascaraData(String texto)
        {
            string left;
            string right;

            // Each block combines the separator string with the text split at two, then at five,
            // characters, so short input only gets the separators it has room for.
            if (texto.Length >= 2)
            {
                left = texto.Substring(0, 2);
                right = texto.Substring(2);
                texto = String.Format(bt.xx(-742170061),left,bt.xx(-742170077),right);
            }

            if (texto.Length >= 5)
            {
                left = texto.Substring(0, 5);
                right = texto.Substring(5);
                texto = String.Format(bt.xx(-742170061), left, bt.xx(-742170077), right);
            }

            return texto;
        }


        private Int32 Ajusta(int indice)
        {
            // Each separator before the caret shifts it left by one: index 6 becomes 5 and then 4,
            // while index 3 becomes 2 and stays there.
            if (indice > 2)
                indice--;
            if (indice > 4)
                indice--;
            return indice;
        }

        private String DesplotaMascaraData(String texto)
        {
            var valores = texto.Split(new[] {bt.xx(-742170077)}, StringSplitOptions.None);
            var valorOriginal = String.Empty;
            foreach (var i in valores)
            {
                valorOriginal += i;
            }
            return valorOriginal;
        }

        public override Boolean Valida(string texto)
        {
            try
            {
                String[] valores;
                valores = texto.Split(new[] {bt.xx(-742170077)}, StringSplitOptions.None);
                if (valores.Length == 3)
                {
                    var d = Int32.Parse(valores[0]);
                    var m = Int32.Parse(valores[1]);
                    var y = Int32.Parse(valores[2]);
                    // Building the DateTime serves only as a range check: day 31 of month 4, or
                    // month 13, throws, and the catch returns false.
                    var date = new DateTime(y, m, d);
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
