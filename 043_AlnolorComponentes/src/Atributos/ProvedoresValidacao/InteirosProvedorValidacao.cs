/*
 * Input provider that accepts only digits, inserting each one at the caret through a format
 * string; other characters return the text unchanged, and an index past the text length throws.
 */
#region

using System;

#endregion

namespace Alnolor.Componentes.Atributos.ProvedoresValidacao
{
    public class InteirosProvedorValidacao : AbstractProvedorValidacao
    {
        public InteirosProvedorValidacao()
        {
        }

        public override String ValidaEntrada(string texto, char novoCaractere, int indice)
        {
            if (Char.IsDigit(novoCaractere))
            {
                var parte1 = texto.Substring(0, indice);
                var parte2 = texto.Substring(indice);

                return String.Format(bt.xx(-742170061), parte1, novoCaractere, parte2);
            }
            return texto;
        }
    }
}
