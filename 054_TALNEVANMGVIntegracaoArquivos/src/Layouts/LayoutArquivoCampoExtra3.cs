/*
 * Reads and writes one third-extra-field record per line, made of a 6-digit code, a 100-character
 * observation and 280 characters of data, 386 in all. LeLinha checks the fields in order and
 * throws ImportarException at the first problem. The catch logs that exception through LogErro and
 * returns null. On success the data is split into five lines of 56 characters. EscreveLinha writes
 * the same layout back.
 */
using System;
using cloud.zalvivik.MGV.Shared.Static;
using cloud.zalvivik.MGV.Shared.TO;
using System.Text.RegularExpressions;
using System.Resources;
using cloud.zalvivik.comuns.portable;
using System.IO;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    public class LayoutArquivoCampoExtra3 : ILayoutArquivo
    {
        #region Atributos

        /// <summary>
        /// Must be assigned before LeLinha meets a bad line, because the catch block calls it.
        /// </summary>
        private LogErroImportacao FLogErro;

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        #endregion

        #region Metodos Públicos

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regexInteiro = new Regex("^[0-9]+$");
            CampoExtra3TO TO = new CampoExtra3TO();

            try
            {
                // Padding keeps Substring valid on short lines; an empty line yields an empty code
                // and error 14153.
                TO.Codigo = linha.PadRight(6, ' ').Substring(0, 6).Trim();

                // After Trim, fewer than six characters means spaces or a short line, so "  42  "
                // fails here rather than as non-numeric.
                if (TO.Codigo.Length < 6)
                {
                    throw new ImportarException("14153", TO.Codigo);
                }
                if (!regexInteiro.IsMatch(TO.Codigo))
                {
                    throw new ImportarException("14154", TO.Codigo);
                }
                // Only "000000" reaches this check as a failure, so it rejects code zero. Six
                // digits cannot overflow an int.
                if (Convert.ToInt32(TO.Codigo) < 1)
                {
                    throw new ImportarException("14157", TO.Codigo);
                }

                // Parsing and printing drops leading zeros, so "000042" becomes "42".
                TO.Codigo = Convert.ToInt32(TO.Codigo).ToString();

                // The observation starts at offset 6, after the longer code. A blank one for code
                // 42 becomes "CE3 42".
                TO.Observacao = linha.PadRight(106, ' ').Substring(6, 100).TrimEnd(new char[] { ' ' });
                if (TO.Observacao.Trim() == string.Empty) TO.Observacao = "CE3 " + TO.Codigo;

                // The length check below runs after Dados is cut, so any character past 386, even
                // a space, rejects the line with 14160.
                TO.Dados = linha.PadRight(386, ' ').Substring(106, 280).TrimEnd(new char[] { ' ' });
                if (linha.Length > 386)
                {
                    throw new ImportarException("14160", TO.Codigo);
                }
                if (TO.Dados.Length < 1)
                {
                    throw new ImportarException("14155", TO.Codigo);
                }

                // Five fixed slices of 56 cover the 280 data characters; unused slices are all
                // spaces.
                TO.NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, TO.Dados);
                TO.Linha1 = TO.Dados.PadRight(56).Substring(0, 56);
                TO.Linha2 = TO.Dados.PadRight(112).Substring(56, 56);
                TO.Linha3 = TO.Dados.PadRight(168).Substring(112, 56);
                TO.Linha4 = TO.Dados.PadRight(224).Substring(168, 56);
                TO.Linha5 = TO.Dados.PadRight(280).Substring(224, 56);

            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, new string[] { ex.InfoAuxiliar });
                return null;
            }
            return TO;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linhaArquivo = string.Empty;

            CampoExtra3TO campoTo = (CampoExtra3TO)TOParaTransformar;

            // The code is written back as six digits, so "42" becomes "000042".
            string codigo = Convert.ToInt32(campoTo.Codigo).ToString("000000");

            string obs = string.Empty;

            // Line breaks become spaces so the record stays on the single line that WriteLine
            // ends.
            if (campoTo.Observacao != null)
                obs = campoTo.Observacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(100);
            else obs = obs.PadRight(100, ' ');

            string dados = campoTo.Dados.PadRight(280, ' ');

            // For values within their widths this gives 6 + 100 + 280 characters, the length
            // LeLinha accepts.
            linhaArquivo = codigo + obs + dados;

            arquivoExportacao.WriteLine(linhaArquivo);
        }

        #endregion
    }
}
