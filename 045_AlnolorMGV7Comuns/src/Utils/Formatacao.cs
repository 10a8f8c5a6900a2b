/*
 * Static text and conversion helpers for fixed-width output: aligning, padding, trimming, wrapping
 * and counting lines of text split on a break string (default CR LF), plus reading files into
 * bytes or a reader, turning bytes into an Image, and converting loosely typed values to int,
 * string, bool or DateTime with a fallback. Most text methods split on the break, transform each
 * line and join again, so a text without the break is handled as a single line.
 * RetiraEspacoBrancoDireita is the shared last step of the padding and break-inserting methods,
 * and AlinharCentral reuses AlinharEsquerda. CriaLinhas and CriaLinhasTratandoVirgula wrap text at
 * word boundaries through their private finder helpers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.Utils
{
    public static class Formatacao
    {
        /// <summary>
        /// Dispatches on the alignment; any value other than Esquerda or Centralizado returns the
        /// text unchanged, and caractereLinha is used only for centring.
        /// </summary>
        public static string AlinharTexto(string texto, int caractereLinha, TipoAlinhamentoEnum tipoAlinhamento, string quebra = "\r\n")
        {
            switch (tipoAlinhamento)
            {
                case TipoAlinhamentoEnum.Esquerda:
                    return AlinharEsquerda(texto, quebra);
                case TipoAlinhamentoEnum.Centralizado:
                    return AlinharCentral(texto, caractereLinha, quebra);
                default:
                    return texto;
            }
        }

        /// <summary>
        /// Removes only leading spaces from each line; tabs and other whitespace stay, and the line
        /// count is preserved, including empty lines.
        /// </summary>
        private static string AlinharEsquerda(string texto, string quebra = "\r\n")
        {
            var linhas = texto.Split(new string[] { quebra }, StringSplitOptions.None);

            for (var i = 0; i < linhas.Length; i++)
            {
                linhas[i] = linhas[i].TrimStart(' ');
            }

            return string.Join(quebra, linhas);
        }

        /// <summary>
        /// Centres each line in a width of caractereLinha by left padding only; nothing is added on
        /// the right.
        /// </summary>
        private static string AlinharCentral(string texto, int caractereLinha, string quebra = "\r\n")
        {
            texto = AlinharEsquerda(texto, quebra);

            var linhas = texto.Split(new string[] { quebra }, StringSplitOptions.None);

            for (var i = 0; i < linhas.Length; i++)
            {
                // Trim removes all whitespace at both ends here, not only spaces.
                linhas[i] = linhas[i].Trim();

                // The padded width is half the line width plus half the text length, with one
                // extra for odd lengths. For caractereLinha 20, "abc" pads to 12 (9 leading
                // spaces) and "abcd" pads to 12 (8 leading spaces). A line longer than the target
                // width is left as is, since PadLeft never shortens.
                if (linhas[i].Length % 2 != 0)
                {
                    linhas[i] = linhas[i].PadLeft((caractereLinha / 2) + (linhas[i].Length / 2) + 1, ' ');
                }
                else
                {
                    linhas[i] = linhas[i].PadLeft((caractereLinha / 2) + (linhas[i].Length / 2), ' ');
                }

            }
            return string.Join(quebra, linhas);
        }

        /// <summary>
        /// Removes trailing spaces per line and keeps every line break, so blank lines survive as
        /// empty strings.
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
        /// A null or empty path yields an empty array instead of an exception; otherwise reading is
        /// delegated to the FileInfo overload.
        /// </summary>
        public static byte[] ArquivoParaByte(string caminho)
        {
            if (!string.IsNullOrEmpty(caminho))
            {
                return ArquivoParaByte(new FileInfo(caminho));
            }

            return new byte[0];
        }

        /// <summary>
        /// Returns an open reader positioned at the start, which the caller must dispose, or null
        /// when the path is empty or the file does not exist.
        /// </summary>
        public static StreamReader ArquivoParaStream(string caminho, Encoding encoding)
        {
            if (!string.IsNullOrEmpty(caminho))
            {
                if (File.Exists(caminho))
                {
                    var reader = new StreamReader(caminho, encoding);
                    reader.BaseStream.Seek(0, SeekOrigin.Begin);
                    return reader;
                }
            }

            return null;
        }

        /// <summary>
        /// A missing file yields an empty array; an existing but unreadable file lets
        /// File.ReadAllBytes throw.
        /// </summary>
        public static byte[] ArquivoParaByte(FileInfo arquivo)
        {
            if (File.Exists(arquivo.FullName))
            {
                return File.ReadAllBytes(arquivo.FullName);
            }

            return new byte[0];
        }

        /// <summary>
        /// Returns null for arrays of length 0 or 1 and for any exception, including undecodable
        /// bytes or a null array.
        /// </summary>
        public static Image ByteParaImagem(byte[] imagemEmBytes)
        {
            try
            {
                // The stream is not disposed here; an Image loaded by Image.FromStream needs its
                // stream to stay open while the image is used.
                var memoryStream = new MemoryStream();
                {
                    if (imagemEmBytes.Length > 1)
                    {
                        memoryStream.Write(imagemEmBytes, 0, imagemEmBytes.Length);
                        return Image.FromStream(memoryStream);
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
        /// Parses the value's ToString with int.TryParse; null or unparsable input such as "12.5"
        /// returns valorPadrao, while "12" returns 12.
        /// </summary>
        public static int? TransformaEmInteiro(object valor, int? valorPadrao = null)
        {
            var valorRetorno = valorPadrao;

            int valorInt;
            if (valor != null && int.TryParse(valor.ToString(), out valorInt))
            {
                valorRetorno = valorInt;
            }

            return valorRetorno;
        }

        public static string TransformaEmString(object valor, string valorPadrao)
        {
            return valor != null ? valor.ToString() : valorPadrao;
        }

        /// <summary>
        /// bool.TryParse accepts only True or False in any letter case, so "1" or "sim" falls back
        /// to valorPadrao.
        /// </summary>
        public static bool? TransformaEmBooleano(object valor, bool? valorPadrao)
        {
            var valorRetorno = valorPadrao;

            bool valorBoolean;
            if (valor != null && bool.TryParse(valor.ToString(), out valorBoolean))
            {
                valorRetorno = valorBoolean;
            }

            return valorRetorno;
        }

        /// <summary>
        /// DateTime.TryParse uses the current culture, so the same string may parse differently on
        /// machines with other regional settings.
        /// </summary>
        public static DateTime? TransformaEmDateTime(object valor, DateTime? valorPadrao)
        {
            var valorRetorno = valorPadrao;

            DateTime valorDateTime;
            if (valor != null && DateTime.TryParse(valor.ToString(), out valorDateTime))
            {
                valorRetorno = valorDateTime;
            }

            return valorRetorno;
        }

        /// <summary>
        /// Counts how many rows of caracteresPorLinha characters the text fills once trailing
        /// spaces are dropped and CR LF pairs removed, rounding up with a minimum of one. With 10
        /// per line, "hello world!\r\nabc" becomes 15 characters: 15 / 10 = 1, and remainder 5 adds
        /// one, giving 2. An empty text gives 0 and is raised to 1; a width of zero throws
        /// DivideByZeroException.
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

        /// <summary>
        /// Pads each line with spaces to qtdCaracteresLinha and appends the lines with no break
        /// between them, giving one fixed-width block; longer lines are kept whole. Because the
        /// break is gone, the final trim removes only the trailing spaces of the last line:
        /// "ab\r\nc" at width 4 becomes "ab  c".
        /// </summary>
        public static string PreencheEspacoBrancoDireitaLinha(string texto, int qtdCaracteresLinha, string quebra = "\r\n")
        {
            var novoTexto = new StringBuilder();

            var linhas = texto.Split(new string[] { quebra }, StringSplitOptions.None);

            foreach (var item in linhas)
            {
                if (item.Length < qtdCaracteresLinha)
                {
                    novoTexto.Append(item);
                    for (int l = item.Length; l < qtdCaracteresLinha; l++)
                        novoTexto.Append(" ");
                }
                else
                {
                    novoTexto.Append(item);
                }
            }

            return RetiraEspacoBrancoDireita(novoTexto.ToString(), quebra);
        }

        /// <summary>
        /// Inserts a break every qtdCaracteresLinha characters; contador adds the length of each
        /// inserted break.
        /// </summary>
        public static string InsereQuebraDeLinha(string texto, int qtdCaracteresLinha, int qtdLinha, string quebra = "\r\n")
        {
            var novoTexto = new StringBuilder(texto);
            int contador = 0;

            // At most one break per full block of qtdCaracteresLinha characters; when that equals
            // qtdLinha one is dropped, so the text does not end with a break and an empty extra
            // row. Length 30, width 10 and qtdLinha 3 give 3 blocks and thus 2 breaks.
            var quantidadeMaximaDeQuebras = texto.Length / qtdCaracteresLinha;

            if (quantidadeMaximaDeQuebras == qtdLinha)
                quantidadeMaximaDeQuebras--;

            if (!(String.IsNullOrEmpty(texto)) || qtdCaracteresLinha != 0)
            {
                for (int i = 1; i <= quantidadeMaximaDeQuebras; i++)
                {
                    // Positions shift by the breaks already inserted: for length 25 and width 10,
                    // breaks go at 10 and then at 20 + 2 = 22.
                    novoTexto.Insert(((i * qtdCaracteresLinha) + contador), quebra);
                    contador += quebra.Length;
                }
            }

            // Trailing spaces of each resulting row are then removed.
            return RetiraEspacoBrancoDireita(novoTexto.ToString(), quebra);
        }

        /// <summary>
        /// Returns a new array of length qtdLinhas holding the first tamanhoVetLinhas entries
        /// followed by empty strings; two lines with qtdLinhas 4 give [a, b, "", ""].
        /// tamanhoVetLinhas must not exceed qtdLinhas or the input's length, or indexing throws.
        /// </summary>
        public static string[] PreencheLinhasRestantesVazia(int tamanhoVetLinhas, String[] linhasEntidade, int qtdLinhas)
        {
            var newLinha = new string[qtdLinhas];
            for (int l = 0; l < tamanhoVetLinhas; l++)
            {
                newLinha[l] = linhasEntidade[l];
            }

            for (int k = tamanhoVetLinhas; k < qtdLinhas; k++)
            {
                newLinha[k] = string.Empty;
            }

            linhasEntidade = newLinha;
            return newLinha;
        }

        /// <summary>
        /// Returns the index of the last space within the first limite characters, which becomes
        /// the length of the next line; with no space there it returns the whole text length, so
        /// the caller takes the rest as one line even past the limit.
        /// </summary>
        private static int FindLastCharNotBlank(string texto, int limite)
        {
            int retorno = texto.Substring(0, limite).LastIndexOf(' ');

            if (retorno == -1)
                return texto.Length;
            else
                return retorno;
        }

        /// <summary>
        /// Word-wraps trimmed text into lines of at most maxPorLinha characters, cutting at the
        /// last space before the limit. "aaa bbb ccc" with 5 gives "aaa", "bbb", "ccc";
        /// whitespace-only text gives an empty array. A space exactly at index maxPorLinha is not
        /// seen, so "abcde fg" with 5 stays one line.
        /// </summary>
        public static string[] CriaLinhas(string texto, int maxPorLinha)
        {
            texto = texto.Trim();
            var retorno = new string[0];

            while (texto.Length > 0)
            {
                int limiteSeparacao;

                if (texto.Length > maxPorLinha)
                {
                    limiteSeparacao = FindLastCharNotBlank(texto, Math.Min(texto.Length, maxPorLinha));
                }
                else
                {
                    limiteSeparacao = texto.Length;
                }

                // The array grows by one element per line.
                Array.Resize(ref retorno, retorno.Length + 1);

                retorno[retorno.Length - 1] = texto.Substring(0, limiteSeparacao);

                // Trimming the remainder drops the space at the cut and keeps the text starting
                // with a non-space, so the next cut index is above zero and each pass consumes
                // characters.
                texto = texto.Remove(0, limiteSeparacao).Trim();
            }

            return retorno;
        }

        /// <summary>
        /// Like FindLastCharNotBlank, but when the window has no space it cuts just after the last
        /// comma, so the comma stays on the current line; with neither, the whole text is taken.
        /// </summary>
        private static int FindLastCharNotBlankOrComma(string texto, int limite)
        {
            var textoSubstr = texto.Substring(0, limite);
            int retorno = textoSubstr.LastIndexOf(' ');

            if (retorno == -1)
            {
                retorno = textoSubstr.LastIndexOf(',');
                if (retorno == -1)
                {
                    return texto.Length;
                }
                else
                {
                    return retorno + 1;
                }
            }
            else
                return retorno;
        }

        /// <summary>
        /// Same wrapping loop as CriaLinhas, but also splitting at commas when a window has no
        /// space: "a,b,cde" with 4 gives "a,b," and "cde".
        /// </summary>
        public static string[] CriaLinhasTratandoVirgula(string texto, int maxPorLinha)  
        {
            texto = texto.Trim();
            var retorno = new string[0];

            while (texto.Length > 0)
            {
                int limiteSeparacao;

                if (texto.Length > maxPorLinha)
                {
                    limiteSeparacao = FindLastCharNotBlankOrComma(texto, Math.Min(texto.Length, maxPorLinha));
                }
                else
                {
                    limiteSeparacao = texto.Length;
                }

                Array.Resize(ref retorno, retorno.Length + 1);

                retorno[retorno.Length - 1] = texto.Substring(0, limiteSeparacao);

                texto = texto.Remove(0, limiteSeparacao).Trim();
            }

            return retorno;
        }
    }
}
