/*
 * Reads and writes fixed-width tare lines in two layouts. LeLinha looks at the first character: an
 * "N" in either case sends the line to LayoutDois, and anything else sends it to LayoutUm. Both
 * layouts fill one TaraTO and throw ImportarException on the first bad field. LeLinha catches that
 * exception, records it through LogErro and returns null, so LogErro must be assigned before
 * reading. EscreveLinha writes the "N" layout while EnvioDeTaraComIntervalo is true and otherwise
 * falls back to EscreveLinhaOld, so each writer produces the line its matching reader expects.
 */
using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns;


namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// classe usada para importar dados de um arquivo de tara.
    /// </summary>
    internal class LayoutArquivoTara : ILayoutArquivo
    {
        #region vars

        //contém o log da linha que está sendo importada.
        private LogErroImportacao FLogErro;
        /// <summary>
        /// Starts true, so EscreveLinha writes the "N" layout with type and maximum tare unless a
        /// caller turns this off.
        /// </summary>
        private bool _EnvioDeTaraComIntervalo = true;
        private SqlConnection conexaoBD;

        #endregion vars

        #region propriedades

        public LogErroImportacao LogErro
        {
            set { FLogErro = value; }
            get { return FLogErro; }
        }

        public SqlConnection ConexaoBD
        {
            set { conexaoBD = value; }
            get { return conexaoBD; }
        }


        public bool EnvioDeTaraComIntervalo
        {
            get { return _EnvioDeTaraComIntervalo; }
            set { _EnvioDeTaraComIntervalo = value; }
        }

        #endregion propriedades

        /// <summary>
        /// Only ImportarException is caught here; any other exception reaches the caller instead of
        /// being logged.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            //regex para avaliar se a linha possui somente caracteres inteiros.
            Regex regexInteiro = new Regex("^[0-9]+$");
            TaraTO objeto = new TaraTO();
            try
            {
                // Column 0 selects the layout: "N" means the layout with type and maximum tare,
                // anything else the plain layout.
                string tipoTara = linha.Substring(0, 1);
                if (tipoTara.ToUpper().Equals("N"))
                    LayoutDois(linha, regexInteiro, objeto);
                else
                    LayoutUm(linha, regexInteiro, objeto);
            }
            catch (ImportarException iEx)
            {

                // A rejected line is logged with the exception's message and auxiliary info and
                // yields null rather than a partly filled TaraTO.
                LogErro.GravaLogErro(iEx.Message, iEx.InfoAuxiliar);
                return null;
            }
            return objeto;
        }
        /// <summary>
        /// Converte os campos da tara ordenados pela posição na linha
        /// conforme o layout do arquivo
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="regexInteiro"></param>
        /// <param name="objeto"></param>
        private void LayoutDois(string linha, Regex regexInteiro, TaraTO objeto) //LayoutDois
        {
            if (string.IsNullOrEmpty(linha.Trim()))
                throw new ImportarException("50509", objeto.Codigo);
            // Padding to 5 keeps Substring from throwing on short lines; after Trim a code shorter
            // than four characters fails the next check.
            objeto.Codigo = linha.PadRight(5, ' ').Substring(1, 4).Trim();
            if (objeto.Codigo.Length < 4)
                throw new ImportarException("50502", objeto.Codigo);
            if (!regexInteiro.IsMatch(objeto.Codigo))
                throw new ImportarException("50503", objeto.Codigo);
            // "0000" passes the digit check but is rejected here, so a code must be 1 to 9999.
            if (Convert.ToInt32(objeto.Codigo) < 1)
                throw new ImportarException("50505", objeto.Codigo);
            // Leading zeros are dropped, so "0012" is stored and reported in later errors as "12".
            objeto.Codigo = objeto.Codigo.TrimStart('0');
            string TipoTara = string.Empty;

            // Column 5 holds the tare type; only the digits 0 and 1 are accepted, and each maps
            // directly to a TipoDeTaraEnum value.
            TipoTara = linha.PadRight(6, ' ').Substring(5, 1).Trim();

            int iTipoTara;
            if (!int.TryParse(TipoTara, out iTipoTara) || (iTipoTara < 0 || iTipoTara > 1))
                throw new ImportarException("116759", objeto.Codigo);

            objeto.TipoDeTara = (TipoDeTaraEnum)iTipoTara;

            string tara = string.Empty;
            // Columns 6 to 11 carry the tare as six digits with three implied decimals.
            tara = linha.PadRight(12, ' ').Substring(6, 6).Trim();
            if (tara.Length < 3)
                throw new ImportarException("50510", objeto.Codigo);
            // The current culture's separator goes after the third digit, so "012500" becomes
            // "012.500" and parses as 12.5.
            tara = tara.Insert(3, CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
            decimal tempTara = 0;
            if (!decimal.TryParse(tara, out tempTara))
                throw new ImportarException("50510", objeto.Codigo);
            objeto.Tara = tempTara;

            string taraMax = String.Empty;
            taraMax = linha.PadRight(18, ' ').Substring(12, 6).Trim();
            // Fewer than three characters leave the text empty, which fails the parse below when
            // the type needs a maximum.
            if (taraMax.Length >= 3)
                taraMax = taraMax.Insert(3, CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
            else
                taraMax = string.Empty;
            decimal tempTaraMax = 0;
            // Only an interval tare needs a valid maximum, and the tare must be strictly below it;
            // 12.5 with maximum 12.5 is rejected.
            if (objeto.TipoDeTara == TipoDeTaraEnum.Intervalo)
            {
                if (!decimal.TryParse(taraMax, out tempTaraMax))
                    throw new ImportarException("116760", objeto.Codigo);

                if (tempTara >= tempTaraMax)
                    throw new ImportarException("116761", objeto.Codigo);
            }
            // Types other than interval keep a maximum of 0 even if columns 12 to 17 hold a value.
            objeto.TaraMaxima = tempTaraMax;

            objeto.Descricao = linha.PadRight(38, ' ').Substring(18, 20).TrimEnd(' ');
            // The description is read first, so a line with non-space text past column 37 is still
            // rejected at the end.
            if (linha.TrimEnd(' ').Length > 38)
                throw new ImportarException("50507", objeto.Codigo);
        }

        /// <summary>
        /// Plain layout: code in columns 0 to 3, tare in columns 4 to 9, description in columns 10
        /// to 29.
        /// </summary>
        private static void LayoutUm(string linha, Regex regexInteiro, TaraTO objeto) // LAYOUT UM
        {
            if (string.IsNullOrEmpty(linha.Trim()))
            {
                throw new ImportarException("50509", objeto.Codigo);
            }
            objeto.Codigo = linha.PadRight(4, ' ').Substring(0, 4).Trim();
            if (objeto.Codigo.Length < 4)
            {
                throw new ImportarException("50502", objeto.Codigo);
            }
            if (!regexInteiro.IsMatch(objeto.Codigo))
            {
                throw new ImportarException("50503", objeto.Codigo);
            }
            if (Convert.ToInt32(objeto.Codigo) < 1)
            {
                throw new ImportarException("50505", objeto.Codigo);
            }
            objeto.Codigo = objeto.Codigo.TrimStart('0');
            // A line holding only the code has no tare field and is reported as a missing tare.
            if (linha.Length == 4)
            {
                throw new ImportarException("50510", objeto.Codigo);
            }
            // Only trailing spaces are trimmed, so leading or inner spaces make the digit check
            // fail; "01250" becomes "012.50", which is 12.5.
            string tara = linha.PadRight(10, ' ').Substring(4, 6).TrimEnd(' ');
            if (!regexInteiro.IsMatch(tara) || tara.Length < 3)
            {
                throw new ImportarException("50508", objeto.Codigo);
            }
            objeto.Tara = Convert.ToDecimal(tara.Insert(3, CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator));
            objeto.Descricao = linha.PadRight(30, ' ').Substring(10, 20).TrimEnd(' ');
            if (linha.TrimEnd(' ').Length > 30)
            {
                throw new ImportarException("50507", objeto.Codigo);
            }
        }

        /// <summary>
        /// The object must be a TaraTO; the cast throws for any other type.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {

            if (EnvioDeTaraComIntervalo)
            {
                string linhaSerEscrita = string.Empty;
                TaraTO TaraTO = (TaraTO)TOParaTransformar;

                // The zero-stripped code is padded back to four digits, so "12" is written as
                // "0012".
                string codTara = Convert.ToInt32(TaraTO.Codigo).ToString("0000");
                // Multiplying by 1000 undoes the inserted separator: 12.5 becomes 12500, written
                // as "012500".
                string Tara = (TaraTO.Tara * 1000).ToString("000000");
                string TaraMaxima = (TaraTO.TaraMaxima * 1000).ToString("000000");
                // CRLF pairs become spaces, and the result is padded or cut to exactly 20
                // characters.
                string Descricao = TaraTO.Descricao.Replace("\r\n", " ").PadRight(20, ' ').Substring(0, 20);
                int TipoTara = (int)TaraTO.TipoDeTara;

                // "N" plus 4 + 1 + 6 + 6 + 20 characters gives the 38-column line that LayoutDois
                // reads back.
                linhaSerEscrita = "N" + codTara + TipoTara + Tara + TaraMaxima + Descricao;

                arquivoExportacao.WriteLine(linhaSerEscrita);
            }
            else
            {
                EscreveLinhaOld(TOParaTransformar, arquivoExportacao);
            }
        }

        /// <summary>
        /// Writes the 30-column line that LayoutUm reads: code, tare and description, with no type
        /// or maximum.
        /// </summary>
        public void EscreveLinhaOld(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linhaSerEscrita = string.Empty;
            TaraTO TaraTO = (TaraTO)TOParaTransformar;

            string codTara = Convert.ToInt32(TaraTO.Codigo).ToString("0000");
            string Tara = (TaraTO.Tara * 1000).ToString("000000");
            string Descricao = TaraTO.Descricao.Replace("\r\n", " ").PadRight(20, ' ').Substring(0, 20);

            linhaSerEscrita = codTara + Tara + Descricao;

            arquivoExportacao.WriteLine(linhaSerEscrita);
        }
    }
}
