/*
 * Reads and writes tare lines in two fixed-width layouts. A line starting with 'N' or 'n' goes to
 * LayoutDois and holds a code, a tare type, a tare, a maximum tare and a description. Any other
 * line goes to LayoutUm and holds a code, a tare and a description. LeLinha fills a TaraTO; if an
 * ImportarException is raised, it logs it through LogErro and returns null. EscreveLinha writes
 * the 'N' layout while EnvioDeTaraComIntervalo is true, which is the default, and otherwise uses
 * EscreveLinhaOld. Tare values are six digits with three implied decimals: the reader inserts the
 * culture's currency decimal separator after the third character, and the writer multiplies by
 * 1000.
 */
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.IO;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Negocio.Importacao
{
    class LayoutArquivoTara : ILayoutArquivo
    {
        #region Atributos

        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

        /// <summary>
        /// Defaults to true, so exports use the 'N' layout unless a caller switches it off.
        /// </summary>
        private bool _EnvioDeTaraComIntervalo = true;
        public bool EnvioDeTaraComIntervalo
        {
            get => _EnvioDeTaraComIntervalo;
            set => _EnvioDeTaraComIntervalo = value;
        }
        #endregion

        #region Propriedades

        public LogErroImportacao LogErro
        {
            get { return this.FLogErro; }
            set { this.FLogErro = value; }
        }
        public SqlConnection ConexaoBD { get { return this.conexaoBD; } set { this.conexaoBD = value; } }
        #endregion

        #region ILayoutArquivo Members
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regexInteiro = new Regex(@"^[0-9]+$");
            TaraTO objeto = new TaraTO();
            try
            {
                // An empty line makes Substring throw ArgumentOutOfRangeException, which is not
                // caught here. A line of only spaces reaches LayoutUm and fails there with 50509.
                if (linha.Substring(0, 1).ToUpper().Equals("N"))
                {
                    LayoutDois(linha, regexInteiro, objeto);
                }
                else
                {
                    LayoutUm(linha, regexInteiro, objeto);
                }
            }
            catch (ImportarException ex)
            {
                this.LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                objeto = null;
            }

            return objeto;
        }

        /// <summary>
        /// Column layout: 0 'N', 1-4 code, 5 type, 6-11 tare, 12-17 maximum tare, 18-37
        /// description, at most 38 characters. Example with '.' as separator:
        /// "N00121001500002000Tray" gives code "12", type 1, tare "001.500" = 1.5 and maximum 2.0.
        /// </summary>
        private void LayoutDois(string linha, Regex regexInteiro, TaraTO objeto)
        {
            //N9999A999999999999999999999999999999

            if (string.IsNullOrEmpty(linha.Trim()))
                throw new ImportarException("50509", objeto.Codigo);

            objeto.Codigo = linha.PadRight(5, ' ').Substring(1, 4).Trim();
            if (objeto.Codigo.Length < 4)
                throw new ImportarException("50502", objeto.Codigo);
            if (!regexInteiro.IsMatch(objeto.Codigo))
                throw new ImportarException("50503", objeto.Codigo);
            if (Convert.ToInt32(objeto.Codigo) < 1)
                throw new ImportarException("50505", objeto.Codigo);
            // Leading zeros are removed only after validation, so "0012" is stored as "12". The
            // writers pad it back to four digits.
            objeto.Codigo = objeto.Codigo.TrimStart('0');

            #region TIPO DE TARA

            var sTipoDeTara = string.Empty;
            int iTipoDeTara;
            // Only 0 or 1 is accepted; a blank or non-digit column fails TryParse and raises
            // 116759.
            sTipoDeTara = linha.PadRight(6, ' ').Substring(5, 1).Trim();
            if (!Int32.TryParse(sTipoDeTara, out iTipoDeTara)
                || iTipoDeTara < 0 || iTipoDeTara > 1)
                throw new ImportarException("116759", objeto.Codigo);
            objeto.TipoDeTara = (TipoDeTaraEnum)iTipoDeTara;
            #endregion

            #region TARA
            var sTara = string.Empty;
            decimal dTara = 0;
            sTara = linha.PadRight(12, ' ').Substring(6, 6).Trim();
            // Inserting at index 3 needs at least three characters. With a comma culture, "001500"
            // becomes "001,500", which parses as 1.5. Decimal.TryParse then uses the current
            // culture as well.
            if (sTara.Length < 3)
                throw new ImportarException("50510", objeto.Codigo);
            sTara = sTara.Insert(3, System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
            if (!Decimal.TryParse(sTara, out dTara))
                throw new ImportarException("50510", objeto.Codigo);
            objeto.Tara = dTara;
            #endregion

            #region TARA MAXIMA
            var sTaraMaxima = string.Empty;
            sTaraMaxima = linha.PadRight(18, ' ').Substring(12, 6).Trim();
            // A maximum field shorter than three characters becomes empty. For TaraVariavel, an
            // empty field fails TryParse and raises 116760; for other types the field is ignored.
            if (sTaraMaxima.Length >= 3)
                sTaraMaxima = sTaraMaxima.Insert(3, System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
            else
                sTaraMaxima = string.Empty;
            decimal dTaraMaxima = 0;
            // The maximum tare is parsed only for tare type TaraVariavel, and must then be
            // strictly above the tare; otherwise it is stored as 0.
            if (objeto.TipoDeTara == TipoDeTaraEnum.TaraVariavel)
            {
                if (!Decimal.TryParse(sTaraMaxima, out dTaraMaxima))
                    throw new ImportarException("116760", objeto.Codigo);

                if (dTara >= dTaraMaxima)
                    throw new ImportarException("116761", objeto.Codigo);
            }
            objeto.TaraMaxima = dTaraMaxima;
            #endregion


            //18->38
            objeto.Descricao = linha.PadRight(38, ' ').Substring(18, 20).TrimEnd(' ');
            // Any non-space character after column 38 rejects the whole line, even though every
            // field has already been parsed.
            if (linha.TrimEnd(' ').Length > 38)
                throw new ImportarException("50507", objeto.Codigo);
        }

        /// <summary>
        /// Column layout: 0-3 code, 4-9 tare, 10-29 description, at most 30 characters.
        /// </summary>
        private static void LayoutUm(string linha, Regex regexInteiro, TaraTO objeto)
        {
            //9999999999999999999999999999990

            if (string.IsNullOrEmpty(linha.Trim()))
                throw new ImportarException("50509", objeto.Codigo);

            objeto.Codigo = linha.PadRight(4, ' ').Substring(0, 4).Trim();
            if (objeto.Codigo.Length < 4)
                throw new ImportarException("50502", objeto.Codigo);
            if (!regexInteiro.IsMatch(objeto.Codigo))
                throw new ImportarException("50503", objeto.Codigo);
            if (Convert.ToInt32(objeto.Codigo) < 1)
                throw new ImportarException("50505", objeto.Codigo);
            objeto.Codigo = objeto.Codigo.TrimStart('0');
            // A line that is exactly the four code characters fails here with 50510. A code
            // followed only by spaces passes, and then fails the tare check with 50508.
            if (linha.Length == 4)
                throw new ImportarException("50510", objeto.Codigo);

            var sTara = string.Empty;
            sTara = linha.PadRight(10, ' ').Substring(4, 6).TrimEnd(' ');
            // Trailing spaces are cut first, so a tare of three to five digits is still accepted
            // and the decimal separator is then placed after its third character.
            if (!regexInteiro.IsMatch(sTara) || sTara.Length < 3)
                throw new ImportarException("50508", objeto.Codigo);
            // Short tares shift the implied decimals: "123456" reads as 123.456, "12345" as
            // 123.45, and "012345" as 12.345.
            objeto.Tara = Convert.ToDecimal(sTara.Insert(3, System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator));

            objeto.Descricao = linha.PadRight(30, ' ').Substring(10, 20).TrimEnd(' ');
            if (linha.TrimEnd(' ').Length > 30)
                throw new ImportarException("50507", objeto.Codigo);
        }


        /// <summary>
        /// The 'N' line is 1 + 4 + 1 + 6 + 6 + 20 = 38 characters, matching what LayoutDois reads.
        /// Example: tare 1.5 becomes 1500 and is written as "001500".
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {

            if (EnvioDeTaraComIntervalo)
            {
                var linha = string.Empty;
                TaraTO objeto = (TaraTO)TOParaTransformar;
                var codigo = Convert.ToInt32(objeto.Codigo).ToString("0000");
                var tara = (objeto.Tara * 1000).ToString("000000");
                var taraMaxima = (objeto.TaraMaxima * 1000).ToString("000000");
                // Each CRLF becomes a space so the description stays on one line, and it is padded
                // or cut to exactly 20 characters.
                var descricao = objeto.Descricao.Replace("\r\n", " ").PadRight(20, ' ').Substring(0, 20);
                // The enum is written as its integer value, which LayoutDois reads back with the
                // 0-or-1 check.
                var enumTipoDeTara = (int)objeto.TipoDeTara;

                linha = "N" +
                    codigo +
                    enumTipoDeTara +
                    tara +
                    taraMaxima +
                    descricao;

                arquivoExportacao.WriteLine(linha);
            }
            else
            {
                EscreveLinhaOld(TOParaTransformar, arquivoExportacao);
            }
        }

        /// <summary>
        /// Writes the 30-character layout that LayoutUm reads: four-digit code, six-digit tare
        /// times 1000, and a 20-character description. There is no type or maximum tare.
        /// </summary>
        public void EscreveLinhaOld(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            var linha = string.Empty;
            TaraTO objeto = (TaraTO)TOParaTransformar;

            var codigo = Convert.ToInt32(objeto.Codigo).ToString("0000");
            var tara = (objeto.Tara * 1000).ToString("000000");
            var descricao = objeto.Descricao.Replace("\r\n", " ").PadRight(20, ' ').Substring(0, 20);
            linha = codigo + tara + descricao;


            arquivoExportacao.WriteLine(linha);
        }
        #endregion
    }
}
