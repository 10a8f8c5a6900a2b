/*
 * Converts tare records between fixed-width lines and TaraTO in two layouts. LeLinha checks the
 * first character. "N" in either case selects the 38-column layout read by LayoutDois (code, tare
 * type, tare, maximum tare, description). Anything else selects the 30-column layout read by
 * LayoutUm (code, tare, description). Both readers throw ImportarException on invalid input, which
 * LeLinha logs through LogErro and turns into null. EscreveLinha writes the N layout while
 * EnvioDeTaraComIntervalo is true, its default, and otherwise the 30-column layout through
 * EscreveLinhaOld; each writer mirrors its reader.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    public class LayoutArquivoTara : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        private bool _EnvioDeTaraComIntervalo = true;

        public LogErroImportacao LogErro
        {
            get
            {
                return FLogErro;
            }
            set
            {
                FLogErro = value;
            }
        }

        public bool EnvioDeTaraComIntervalo
        {
            get { return _EnvioDeTaraComIntervalo; }
            set { _EnvioDeTaraComIntervalo = value; }
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regexInteiro = new Regex("^[0-9]+$");
            TaraTO objeto = new TaraTO();

            try
            {
                // An empty line is padded here so it reaches the layout check and is rejected
                // as 50509.
                string tipoLinha = linha.PadRight(1, ' ').Substring(0, 1);

                if (tipoLinha.ToUpper().Equals("N"))
                    LayoutDois(linha, regexInteiro, objeto);
                else
                    LayoutUm(linha, regexInteiro, objeto);
            }
            catch (ImportarException iexp)
            {
                // LogErro must be assigned before reading, because every rejected line is reported
                // through it.
                this.LogErro.GravaLogErro(iexp.Message, iexp.InfoAuxiliar);
                return null;
            }

            return objeto;
        }

        private void LayoutDois(string linha, Regex regexInteiro, TaraTO objeto)
        {
            if (string.IsNullOrEmpty(linha.Trim()))
                throw new ImportarException("50509", objeto.Codigo);
            else
                objeto.Codigo = linha.PadRight(5, ' ').Substring(1, 4).Trim();

            // Columns 2 to 5 must hold four digits after trimming, with a value of at least 1.
            // Leading zeros are then dropped, so "N0012..." yields code "12".
            if (objeto.Codigo.Length < 4)
                throw new ImportarException("50502", objeto.Codigo);
            else if (!regexInteiro.IsMatch(objeto.Codigo))
                throw new ImportarException("50503", objeto.Codigo);
            else if (Convert.ToInt32(objeto.Codigo) < 1)
                throw new ImportarException("50505", objeto.Codigo);
            else
                objeto.Codigo = objeto.Codigo.TrimStart(new char[] { '0' });

            string tipoDeTara = string.Empty;
            tipoDeTara = linha.PadRight(6, ' ').Substring(5, 1).Trim();
            // Column 6 must be the digit 0 or 1. A blank, a letter or any other digit is rejected
            // with 116759.
            if (!int.TryParse(tipoDeTara, out int iTipoDeTara) || iTipoDeTara < 0 || iTipoDeTara > 1)
                throw new ImportarException("116759", objeto.Codigo);
            objeto.TipoDeTara = (EnumTipoTara)iTipoDeTara;

            string tara = string.Empty;
            tara = linha.PadRight(12, ' ').Substring(6, 6).Trim();
            if (tara.Length < 3)
                throw new ImportarException("50510", objeto.Codigo);
            // The current culture's decimal separator is inserted after the third character, so
            // the last three digits become the fraction. For example, "001500" parses to 1.500 and
            // "000250" to 0.250. A field shorter than three characters was already rejected with
            // 50510.
            tara = tara.Insert(3, CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
            if (!decimal.TryParse(tara, out decimal _tara))
                throw new ImportarException("50510", objeto.Codigo);
            objeto.Tara = _tara;

            string taraMaxima = string.Empty;
            taraMaxima = linha.PadRight(18, ' ').Substring(12, 6).Trim();
            // A maximum shorter than three characters is emptied, so TryParse fails on it below.
            if (taraMaxima.Length >= 3)
                taraMaxima = taraMaxima.Insert(3, CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
            else
                taraMaxima = string.Empty;
            decimal taraMaxValor = 0;
            // The maximum is checked only for EnumTipoTara.Variavel, where it must parse and be
            // strictly greater than the tare. A tare of 1.500 with a maximum of 1.500 fails with
            // 116761. For the other type, TaraMaxima is stored as 0 whatever the field holds.
            if(objeto.TipoDeTara == EnumTipoTara.Variavel )
                if (!decimal.TryParse(taraMaxima, out taraMaxValor))
                    throw new ImportarException("116760", objeto.Codigo);
                else if(_tara >= taraMaxValor)
                    throw new ImportarException("116761", objeto.Codigo);
            objeto.TaraMaxima = taraMaxValor;

            objeto.Descricao = linha.PadRight(38, ' ').Substring(18, 20).TrimEnd(' ');
            
            // Columns 19 to 38 are the description. Any non-blank character past column 38 rejects
            // the line with 50507.
            if (linha.TrimEnd(' ').Length > 38)
                throw new ImportarException("50507", objeto.Codigo);

        }

        private static void LayoutUm(string linha, Regex regexInteiro, TaraTO objeto)
        {
            if (string.IsNullOrEmpty(linha.Trim()))
            {
                throw new ImportarException("50509", objeto.Codigo);
            }
            else
                objeto.Codigo = linha.PadRight(4, ' ').Substring(0, 4).Trim();

            if (objeto.Codigo.Length < 4)
                throw new ImportarException("50502", objeto.Codigo);
            else if (!regexInteiro.IsMatch(objeto.Codigo))
                throw new ImportarException("50503", objeto.Codigo);
            else if (Convert.ToInt32(objeto.Codigo) < 1)
                throw new ImportarException("50505", objeto.Codigo);
            else
                objeto.Codigo = objeto.Codigo.TrimStart(new char[] { '0' });

            // A line holding only the four-digit code has no tare and is rejected with 50510.
            if (linha.Length == 4)
            {
                throw new ImportarException("50510", objeto.Codigo);
            }

            // Only trailing blanks are removed, so a partly filled field such as "1234" passes
            // and becomes "123" + separator + "4"; a field shorter than 3 digits is rejected.
            string STara = linha.PadRight(10, ' ').Substring(4, 6).TrimEnd(' ');
            if (!regexInteiro.IsMatch(STara) || STara.Length < 3)
                throw new ImportarException("50508", objeto.Codigo);

            // Convert.ToDecimal parses with the current culture, the same one whose separator was
            // just inserted, so the two agree.
            objeto.Tara = Convert.ToDecimal(STara.Insert(3, CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator));

            objeto.Descricao = linha.PadRight(30, ' ').Substring(10, 20).TrimEnd(' ');

            // Only trailing blanks are ignored here: any text after column 30 gives 50507.
            if (linha.TrimEnd(' ').Length > 30)
                throw new ImportarException("50507", objeto.Codigo);
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, System.IO.StreamWriter arquivoExportacao)
        {
            if (EnvioDeTaraComIntervalo)
            {
                string linhaExportar = string.Empty;
                TaraTO objeto = (TaraTO)TOParaTransformar;

                // The code is written as four digits with leading zeros, the form LayoutDois
                // expects in columns 2 to 5.
                string codigo = Convert.ToInt32(objeto.Codigo).ToString("0000");
                // Tare and maximum are multiplied by 1000 back to six-digit whole numbers,
                // reversing the separator insertion done by the readers.
                string tara = (objeto.Tara * 1000).ToString("000000");
                string taraMax = ((objeto.TaraMaxima) * 1000).ToString("000000");
                // Line breaks in the description become blanks, and the text is padded or cut to
                // exactly 20 characters so the line keeps its fixed width.
                string descricao = objeto.Descricao.Replace("\r\n", " ").PadRight(20, ' ').Substring(0, 20);
                int tipoTara = (int)objeto.TipoDeTara;

                // For example, code "12", type 1, tare 1.5 and maximum 2 give "N00121001500002000"
                // followed by the 20-character description, 38 characters in all.
                linhaExportar = $"N{codigo}{tipoTara}{tara}{taraMax}{descricao}";
                arquivoExportacao.WriteLine(linhaExportar);

            }
            else
            {
                EscreveLinhaOld(TOParaTransformar, arquivoExportacao);
            }
        }

        /// <summary>
        /// Writes the 30-column layout that LayoutUm reads: a four-digit code, the tare times 1000
        /// as six digits, and a 20-character description. The maximum and the tare type are not
        /// written.
        /// </summary>
        public void EscreveLinhaOld(AbstractTO TOParaTransformar, System.IO.StreamWriter arquivoExportacao)
        {
            string linhaExportar = string.Empty;
            TaraTO objeto = (TaraTO)TOParaTransformar;

            string codigo = Convert.ToInt32(objeto.Codigo).ToString("0000");
            string tara = (objeto.Tara * 1000).ToString("000000");
            string descricao = objeto.Descricao.Replace("\r\n", " ").PadRight(20, ' ').Substring(0, 20);

            linhaExportar = codigo + tara + descricao;

            arquivoExportacao.WriteLine(linhaExportar);
        }
    }
}
