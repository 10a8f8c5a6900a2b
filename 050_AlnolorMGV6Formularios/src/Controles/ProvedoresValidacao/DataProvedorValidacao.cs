/*
 * Keeps a date field in dd/mm/yyyy form. Each typed digit is inserted into the text with its
 * slashes removed, the caret index is shifted to match, and slashes are re-added after the second
 * and fourth digits. Valida accepts only three slash-separated numbers that form a real calendar
 * date.
 */
using System;

namespace Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao
{
    /// <summary>
    /// Provedor de validação da data.
    /// </summary>
    public class DataProvedorValidacao : AbstractProvedorValidacao
    {
        public override string ValidaEntrada(string texto, char novoCaractere, int indice)
        {
            // Non-digits are dropped, and so is any digit once the text reaches 10 characters, the
            // length of a full date.
            if (char.IsDigit(novoCaractere) && texto.Length < 10)
            {
                string textoSemFormatacao = RemoveFormatacao(texto);
                indice = IndiceSemFormatacao(indice);
                string textoEsquerdo = textoSemFormatacao.Substring(0, indice);
                string textoDireito = textoSemFormatacao.Substring(indice);
                textoSemFormatacao = String.Format("{0}{1}{2}", textoEsquerdo, novoCaractere, textoDireito);
                texto = formata(textoSemFormatacao);
            }
            return texto;

        }

        /// <summary>
        /// E.g. "1205" becomes "12/05" after the first insert and "12/05/" after the second, since
        /// the first slash pushes the length to 5.
        /// </summary>
        private string formata(string textoSemFormatacao)
        {
            string textoEsquerdo;
            string textoDireito;
            if (textoSemFormatacao.Length >= 2)
            {
                textoEsquerdo = textoSemFormatacao.Substring(0, 2);
                textoDireito = textoSemFormatacao.Substring(2);
                textoSemFormatacao = String.Format("{0}{1}{2}", textoEsquerdo, "/", textoDireito);
            }
            if (textoSemFormatacao.Length >= 5)
            {
                textoEsquerdo = textoSemFormatacao.Substring(0, 5);
                textoDireito = textoSemFormatacao.Substring(5);
                textoSemFormatacao = String.Format("{0}{1}{2}", textoEsquerdo, "/", textoDireito);
            }
            return textoSemFormatacao;
        }

        /// <summary>
        /// Each slash before the caret is subtracted: index 7 in "12/05/2" maps to 5 in "12052",
        /// and an index of 2 or less stays as it is.
        /// </summary>
        private int IndiceSemFormatacao(int indice)
        {
            if (indice > 2)
                indice--;
            if (indice > 4)
                indice--;
            return indice;
        }

        private string RemoveFormatacao(string dataFormatada)
        {
            string[] splittedData = dataFormatada.Split(new string[] { "/" }, StringSplitOptions.None);
            string textoSemFormatacao = string.Empty;
            foreach (string text in splittedData)
            {
                textoSemFormatacao += text;
            }
            return textoSemFormatacao;
        }


        public override bool Valida(string texto)
        {
            try
            {
                string[] splittedData = texto.Split(new string[] { "/" }, StringSplitOptions.None);
                if (splittedData.Length == 3)
                {
                    DateTime dataCompleta;
                    int dia = int.Parse(splittedData[0]);
                    int mes = int.Parse(splittedData[1]);
                    int ano = int.Parse(splittedData[2]);
                    // The constructor throws for impossible dates such as 31/02, and int.Parse
                    // throws on an empty part such as the year in "12/05/"; the catch turns both
                    // into false.
                    dataCompleta = new DateTime(ano, mes, dia);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
