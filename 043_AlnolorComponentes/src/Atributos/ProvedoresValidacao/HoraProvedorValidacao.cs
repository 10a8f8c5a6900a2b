/*
 * Input provider for a time mask with a single separator. ValidaEntrada strips the separator,
 * inserts a typed digit at the caret and reapplies the separator at the two-character mark. Valida
 * tests whether today's date joined with the text parses as a DateTime.
 */
#region

using System;

#endregion

namespace Alnolor.Componentes.Atributos.ProvedoresValidacao
{
    public class HoraProvedorValidacao : AbstractProvedorValidacao
    {
        public HoraProvedorValidacao()
        {
        }

        public override String ValidaEntrada(string texto, char novoCaractere, int indice)
        {
            // Only digits are taken, and only while the text is shorter than 5 characters.
            if (Char.IsDigit(novoCaractere) && texto.Length < 5)
            {
                var result = DesplotaMascaraHora(texto);

                indice = Ajusta(indice);
                var parte1 = result.Substring(0, indice);
                var parte2 = result.Substring(indice);

                result = String.Format(bt.xx(-742170061), parte1, novoCaractere, parte2);
                texto = PlotaMascaraHora(result);
            }
            return texto;
        }

        private String PlotaMascaraHora(String texto)
        {
            if (texto.Length >= 2)
            {
                var left = texto.Substring(0, 2);
                var right = texto.Substring(2);
                texto = String.Format(bt.xx(-742170061), left, bt.xx(-742170069), right);
            }
            return texto;
        }

        private Int32 Ajusta(int indice)
        {
            // A caret past the separator drops by one: index 4 in the masked text becomes 3.
            if (indice > 2)
                indice--;
            return indice;
        }

        private String DesplotaMascaraHora(String texto)
        {
            var valores = texto.Split(new[] {bt.xx(-742170069)}, StringSplitOptions.None);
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
                var hoje = DateTime.Now;
                var dia = hoje.Date;
                // Parsing goes through Convert.ToDateTime under the current culture; any failure
                // returns false.
                var t = Convert.ToDateTime(dia.ToString(bt.xx(-742170093)) + bt.xx(-742170110) + texto);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
