/*
 * Text-layout and value-conversion helpers for fixed-width output. Multi-line text is split on a
 * separator (CRLF by default, keeping empty lines), and each line is trimmed, padded or wrapped
 * before the lines are joined again. Padding and break insertion pass their result through
 * RetiraEspacoBrancoDireita, so no trailing spaces survive. The file and image helpers return an
 * empty array or null instead of throwing when there is no file or no data. The TransformaEm*
 * methods convert arbitrary objects to typed values, falling back to a caller-supplied default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.Utils
{
    public static class Formatacao
    {
        /// <summary>
        /// Only Centralizado and Esquerda change the text; any other alignment value returns texto
        /// unchanged.
        /// </summary>
        public static string AlinharTexto(string texto, int caractereLinha, TipoAlinhamentoEnum tipoAlinhamento, string quebra = "\r\n")
        {
            switch (tipoAlinhamento)
            {
                case TipoAlinhamentoEnum.Centralizado:
                    return AlinharCentral(texto, caractereLinha, quebra);
                case TipoAlinhamentoEnum.Esquerda:
                    return AlinharEsquerda(texto, quebra);
            }
            return texto;
        }

        static string AlinharEsquerda(string texto, string quebra = "\r\n")
        {
            // StringSplitOptions.None keeps empty lines, so the line count and separators are
            // preserved when the lines are joined again; only spaces are trimmed, not tabs.
            string[] linhas = texto.Split(new string[] { quebra }, System.StringSplitOptions.None);
            for (int i = 0; i < linhas.Length; i++)
            {
                linhas[i] = linhas[i].TrimStart(' ');
            }
            return String.Join(quebra, linhas);
        }

        static string AlinharCentral(string texto, int caractereLinha, string quebra = "\r\n")
        {
            //Colocando tudo na esquerda.
            texto = AlinharEsquerda(texto, quebra);

            //Volta os espacos em branco a cada linha conforme tamanho da Etiqueta.
            string[] linhas = texto.Split(new string[] { quebra }, System.StringSplitOptions.None);
            for (int i = 0; i < linhas.Length; i++)
            {
                linhas[i] = linhas[i].Trim();
                // Centering is done by left padding only. With caractereLinha 20, the odd-length
                // "ABC" pads to 20/2 + 3/2 + 1 = 12 (9 spaces) and "ABCD" pads to 10 + 2 = 12 (8
                // spaces). A line longer than the computed width stays as is, because PadLeft
                // never truncates.
                if (linhas[i].Length % 2 != 0)
                {
                    linhas[i] = linhas[i].PadLeft(caractereLinha / 2 + linhas[i].Length / 2 + 1, ' ');
                }
                else
                    linhas[i] = linhas[i].PadLeft(caractereLinha / 2 + linhas[i].Length / 2, ' ');
            }
            return String.Join(quebra, linhas);
        }

        /// <summary>
        /// Retira os espacos em branco a direita de cada linha.
        /// </summary>
        /// <param name="texto"></param>
        /// <param name="quebra"></param>
        public static string RetiraEspacoBrancoDireita(string texto, string quebra = "\r\n")
        {
            // Uses the same split rule as the other helpers and removes only spaces at the end of
            // each line.
            string[] linhas = texto.Split(new string[] { quebra }, System.StringSplitOptions.None);
            for (int i = 0; i < linhas.Length; i++)
            {
                linhas[i] = linhas[i].TrimEnd(' ');
            }
            return String.Join(quebra, linhas);
        }

        public static byte[] ArquivoParaByte(string caminho)
        {
            // A null or empty path gives an empty array; otherwise the FileInfo overload also
            // gives an empty array when the file does not exist.
            if (!String.IsNullOrEmpty(caminho))
            {
                return ArquivoParaByte(new FileInfo(caminho));
            }
            return new byte[0];
        }

        /// <summary>
        /// Returns null for an empty path or a missing file; otherwise the caller receives an open
        /// StreamReader and must dispose it.
        /// </summary>
        public static StreamReader ArquivoParaStream(string caminho,Encoding encoding)
        {
            if (!String.IsNullOrEmpty(caminho))
            {
                if (File.Exists(caminho))
                {
                    StreamReader sr= new StreamReader(caminho, encoding);
                    sr.BaseStream.Seek(0, SeekOrigin.Begin);
                    return sr;
                }
            }
            return null;
        }

        public static byte[] ArquivoParaByte(FileInfo arquivo)
        {
            if (File.Exists(arquivo.FullName))
            {
                return File.ReadAllBytes(arquivo.FullName);
            }
            return new byte[0];
        }

        /// <summary>
        /// A null array, an array of length 0 or 1, and any decoding failure all yield null.
        /// </summary>
        public static Image ByteParaImagem(byte[] imagemEmBytes)
        {
            try
            {
                // The MemoryStream is not disposed, because an Image created by Image.FromStream
                // needs its stream for the image's whole lifetime.
                MemoryStream stream = new MemoryStream();
                {
                    if (imagemEmBytes.Length > 1)
                    {
                        stream.Write(imagemEmBytes, 0, imagemEmBytes.Length);
                        return Image.FromStream(stream);
                    }
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Parses valor.ToString() with Int32.TryParse. Null, DBNull.Value (whose text is empty),
        /// non-numeric or out-of-range text all give valorPadrao; for example "42" gives 42, but
        /// "4.2" gives valorPadrao.
        /// </summary>
        public static Nullable<int> TransformaEmInteiro(object valor, Nullable<int> valorPadrao)
        {
            int numeroInteiro;
            if (valor == null || !Int32.TryParse(valor.ToString(), out numeroInteiro))
            {
                return valorPadrao;
            }
            else
            {
                return numeroInteiro;
            }
        }

        /// <summary>
        /// Only null falls back to valorPadrao; DBNull.Value is not null, so it comes back as an
        /// empty string.
        /// </summary>
        public static string TransformaEmString(object valor, string valorPadrao)
        {
            if (valor != null)
            {
                return valor.ToString();
            }
            else
            {
                return valorPadrao;
            }
        }

        /// <summary>
        /// Boolean.TryParse accepts only "True" or "False" in any letter case, so "1" or "sim"
        /// return valorPadrao.
        /// </summary>
        public static Nullable<bool> TransformaEmBooleano(object valor, Nullable<bool> valorPadrao)
        {
            bool numeroBooleano;
            if (valor == null || !Boolean.TryParse(valor.ToString(), out numeroBooleano))
            {
                return valorPadrao;
            }
            else
            {
                return numeroBooleano;
            }
        }

        /// <summary>
        /// Parsing uses the current culture's date formats, so the same text can parse on one
        /// machine and fall back on another.
        /// </summary>
        public static Nullable<DateTime> TransformaEmDateTime(object valor, Nullable<DateTime> valorPadrao)
        {
            DateTime data;
            if (valor == null || !DateTime.TryParse(valor.ToString(), out data))
                return valorPadrao;
            else
                return data;
        }

        /// <summary>
        /// Calcula o numero de linhas em uma mensagem.
        /// </summary>
        /// <param name="caracteresPorLinha">Maximo suportado pela impressora por linha.</param>
        /// <param name="texto">Mensagem.</param>
        public static int CalculaNumeroLinhas(int caracteresPorLinha, string texto)
        {
            // Trailing spaces per line and the CRLF separators are removed before counting, so the
            // text is measured as one run. This method always uses CRLF, not a caller-given
            // separator.
            texto = RetiraEspacoBrancoDireita(texto);
            texto = texto.Replace("\r\n", String.Empty);
            // This is ceiling division with a minimum of one: 25 characters at 10 per line gives
            // 2, plus 1 for the remainder, making 3. Empty text gives 0, which is raised to 1; a
            // caracteresPorLinha of 0 throws DivideByZeroException.
            int numeroDeLinhas = texto.Length / caracteresPorLinha;
            if ((texto.Length % caracteresPorLinha) > 0)
            {
                numeroDeLinhas++;
            }
            if (numeroDeLinhas == 0)
            {
                numeroDeLinhas = 1;
            }
            return numeroDeLinhas;
        }

        /// <summary>
        /// Preenche cada linha com espacos em branco a direita ate o tamanho da linha.
        /// </summary>
        /// <param name="texto"></param>
        /// <param name="quebra"></param>
        public static string PreencheEspacoBrancoDireitaLinha(string texto, int qtdCaracteresLinha, string quebra = "\r\n")
        {
            string[] linhas = texto.Split(new string[] { quebra }, System.StringSplitOptions.None);
            StringBuilder textoEtiquetas = new StringBuilder();
            // Lines are appended without the separator, so the result is one line of fixed-width
            // segments. At width 4, "AB\r\nC" becomes "AB  C   ", and the final trim leaves "AB
            // C"; lines at or over the width are copied whole, not cut.
            foreach (string linha in linhas)
            {
                if (linha.Length < qtdCaracteresLinha)
                {
                    textoEtiquetas.Append(linha);
                    for (int i = linha.Length; i < qtdCaracteresLinha; i++)
                    {
                        textoEtiquetas.Append(" ");
                    }
                }
                else
                {
                    textoEtiquetas.Append(linha);
                }
            }
            return RetiraEspacoBrancoDireita(textoEtiquetas.ToString(), quebra);
        }

        public static string InsereQuebraDeLinha(string texto, int qtdCaracteresLinha, int qtdLinha, string quebra = "\r\n")
        {
            StringBuilder textoAuxiliar = new StringBuilder(texto);

            int somaQuebraLinha = 0;

            // One break is inserted per full width, but when that count equals qtdLinha it is
            // lowered by one. For example, 40 characters at width 20 with qtdLinha 2 gets 1 break
            // instead of 2.
            int numeroQuebra = texto.Length / qtdCaracteresLinha;

            if (numeroQuebra == qtdLinha) numeroQuebra--;
            if (!(String.IsNullOrEmpty(texto)) || (qtdCaracteresLinha != 0))
            {
                for (int i = 1; i <= numeroQuebra; i++)
                {
                    // somaQuebraLinha shifts each insert past the separators already added.
                    // "ABCDEFGHIJ" at width 4 and qtdLinha 3 gets inserts at 4 and then at 8 + 2 =
                    // 10, giving "ABCD\r\nEFGH\r\nIJ".
                    textoAuxiliar.Insert((i * qtdCaracteresLinha) + somaQuebraLinha, quebra);
                    somaQuebraLinha += quebra.Length;
                }
            }
            return RetiraEspacoBrancoDireita(textoAuxiliar.ToString(), quebra);
        }

        /// <summary>
        /// Returns a new array of qtdLinhas entries: the first tamanhoVetLinhas are copied from
        /// linhasEntidade and the rest are String.Empty. If tamanhoVetLinhas exceeds either array's
        /// length, an IndexOutOfRangeException is thrown.
        /// </summary>
        public static string[] PreencheLinhasRestantesVazia(int tamanhoVetLinhas, string[] linhasEntidade, int qtdLinhas)
        {
            string[] linhasDescricaoEntidade = new string[qtdLinhas];

            for (int i = 0; i < tamanhoVetLinhas; i++)
            {
                linhasDescricaoEntidade[i] = linhasEntidade[i];
            }

            for (int i = tamanhoVetLinhas; i < qtdLinhas; i++)
            {
                linhasDescricaoEntidade[i] = String.Empty;
            }

            linhasEntidade = linhasDescricaoEntidade;
            return linhasDescricaoEntidade;
        }

        /// <summary>
        /// Returns the index of the last space within the first limite characters, which becomes
        /// the cut point. With no space it returns the whole text length, so the rest becomes one
        /// line even if it is over the limit.
        /// </summary>
        private static int FindLastCharNotBlank(string texto, int limite)
        {
            string sub = texto.Substring(0, limite);
            int indice = sub.LastIndexOf(' ');
            return indice == -1 ? texto.Length : indice;
        }

        public static string[] CriaLinhas(string texto, int maxPorLinha)
        {
            // Trimming at the start and after each cut keeps a space out of index 0, so any cut
            // point is at least 1 and every pass removes text.
            texto = texto.Trim();
            string[] linhas = new string[0];
            while (texto.Length > 0)
            {
                // With maxPorLinha 6, "ABC DEF GHI" is cut at the space at 3 to give "ABC", then
                // "DEF GHI" gives "DEF", then "GHI" fits whole.
                int indice = texto.Length > maxPorLinha ? FindLastCharNotBlank(texto, Math.Min(texto.Length, maxPorLinha)) : texto.Length;
                Array.Resize <string> (ref linhas, linhas.Length + 1);
                linhas[linhas.Length - 1] = texto.Substring(0, indice);
                texto = texto.Remove(0, indice).Trim();
            }
            return linhas;
        }

        /// <summary>
        /// A space still wins; only when there is none within the limit is the last comma used, and
        /// it stays at the end of the line (index + 1).
        /// </summary>
        private static int FindLastCharNotBlankOrComma(string texto, int limite)
        {
            string sub = texto.Substring(0, limite);
            int indice = sub.LastIndexOf(' ');
            if (indice == -1)
            {
                indice = sub.LastIndexOf(',');
                return indice == -1 ? texto.Length : indice + 1;
            }
            else
                return indice;
        }
        
        public static string[] CriaLinhasTratandoVirgula(string texto, int maxPorLinha)
        {
            texto = texto.Trim();
            string[] linhas = new string[0];
            while (texto.Length > 0)
            {
                // With maxPorLinha 4, "1,2,3,4" has no space in "1,2,", so the cut falls after the
                // comma at 3, giving "1,2," and then "3,4".
                int indice = texto.Length > maxPorLinha ? FindLastCharNotBlankOrComma(texto, Math.Min(texto.Length, maxPorLinha)) : texto.Length;
                Array.Resize<string>(ref linhas, linhas.Length + 1);
                linhas[linhas.Length - 1] = texto.Substring(0, indice);
                texto = texto.Remove(0, indice).Trim();
            }
            return linhas;
        }

    }
}
