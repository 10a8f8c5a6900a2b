/*
 * Filters one keystroke at a time for a decimal field: digits and a single comma are inserted at
 * the caret position, and anything else returns the text unchanged.
 */
namespace Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao
{
    public class DecimaisProvedorValidacao : AbstractProvedorValidacao
    {

        private const string MASCARA_ENTRADA = "{0}{1}{2}";
        private const char SEPARADOR_NUMERO = ',';

        public override string ValidaEntrada(string texto, char novoCaractere, int indice)
        {
            // A comma can't be the first character, whether the text is empty or the caret is at
            // the start.
            if ((texto.Length == 0 || indice == 0) && novoCaractere == ',')
            {
                return texto;
            }
            if (char.IsDigit(novoCaractere)
                || (novoCaractere.Equals(SEPARADOR_NUMERO) && (!texto.Contains(SEPARADOR_NUMERO.ToString()))))
            {
                string textoEsquerdo = texto.Substring(0, indice);
                string textoDireito = texto.Substring(indice);
                texto = string.Format(MASCARA_ENTRADA, textoEsquerdo, novoCaractere, textoDireito);
                return texto;
            }
            else
            {
                return texto;
            }
        }

    }
}
