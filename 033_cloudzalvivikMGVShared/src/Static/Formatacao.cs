using System;

namespace cloud.zalvivik.MGV.Shared.Static
{
    public static class Formatacao
    {
        /// <summary>
        /// Removes the blanks at the end of each line.
        /// </summary>
        public static string RetiraEspacoBrancoDireita(string texto, string quebra = "\r\n")
        {
            var linhas = texto.Split(new string[] { quebra }, StringSplitOptions.None);

            for (var i = 0; i < linhas.Length; i++)
            {
                linhas[i] = linhas[i].TrimEnd(' ');
            }

            return string.Join(quebra, linhas);
        }

        /// <summary>
        /// Counts line breaks out and rounds up, never below one: 45 characters at 20 per line
        /// gives 3, empty text gives 1.
        /// </summary>
        public static int CalculaNumeroLinhas(int caracteresPorLinha, string texto)
        {
            texto = RetiraEspacoBrancoDireita(texto);
            texto = texto.Replace("\r\n", string.Empty);
            int retorno = texto.Length / caracteresPorLinha;

            if ((texto.Length % caracteresPorLinha) > 0)
                retorno++;

            if (retorno == 0)
                retorno = 1;

            return retorno;
        }
    }
}
