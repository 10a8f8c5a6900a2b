#region

using System;

#endregion

namespace Alnolor.Componentes.Atributos.ProvedoresValidacao
{
    /// <summary>
    /// Allows digits and a single comma as decimal separator, inserted at the caret.
    /// </summary>
    public class DecimaisProvedorValidacao : AbstractProvedorValidacao
    {
        public DecimaisProvedorValidacao()
        {
        }

        public override String ValidaEntrada(string texto, char novoCaractere, int indice)
        {
            //Se o texto estiver vazio e se o caractere for uma virgula nao se aceita por que a propriedade
            //sempre retorna numeros decimais.
            if ((texto.Length == 0 || indice == 0) && novoCaractere == ',')
                return texto;

            // && binds tighter than ||, so digits are always accepted and a comma only when none
            // exists yet.
            if (Char.IsDigit(novoCaractere) || novoCaractere.Equals(',') && !texto.Contains(','.ToString()))
            {
                var parte1 = texto.Substring(0, indice);
                var parte2 = texto.Substring(indice);

                texto = String.Format(bt.xx(-742170061), parte1, novoCaractere, parte2);
                return texto;
            }
            return texto;
        }
    }
}
