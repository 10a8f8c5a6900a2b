/*
 * Maps CampoExtra3 records to and from fixed-width text lines of 386 characters: a code in columns
 * 0–5, Observacao in 6–105 and Dados in 106–385. LeLinha validates the code, the line length and
 * the Dados field. Each failed check becomes an ImportarException, which is written to LogErro,
 * and the method returns null instead of a TO. EscreveLinha rebuilds the same layout for export,
 * so LogErro must be set before any line can fail.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Resources;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using System.Text.RegularExpressions;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// classe Layout Arquivo Campos Extra
    /// </summary>
    class LayoutArquivoCampoExtra3 : ILayoutArquivo
    {

        #region | Propriedades |

        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }
        #endregion

        /// <summary>
        /// Lê as posições de cada linha no arquivo importado.
        /// </summary>
        /// <param name="linha">linha com dados a serem importados</param>
        /// <param name="unidadeNegocio">unidade de negócio do EV</param>
        /// <returns>as informações para serem importadas para tabela</returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // The pattern accepts only ASCII digits from start to end, so signs, spaces and an
            // empty string all fail.
            Regex isNumber = new Regex("^[0-9]+$"); // Expressão regular
            CampoExtra3TO objeto = new CampoExtra3TO();

            try
            {
                // Padding to 6 first stops Substring from throwing on short lines. Trimming then
                // makes a code with spaces fail the length test, e.g. "  12" trims to "12" and
                // raises 14153.
                objeto.Codigo = linha.PadRight(6, ' ').Substring(0, 6).Trim();
                if (objeto.Codigo.Length < 6)
                {
                    throw new ImportarException("14153", objeto.Codigo);
                }

                if (!isNumber.IsMatch(objeto.Codigo))
                {
                    throw new ImportarException("14154", objeto.Codigo);
                }

                // The earlier checks guarantee exactly six digits, so the number fits in an int;
                // only "000000" reaches this error.
                if (Convert.ToInt32(objeto.Codigo) < 1)
                {
                    throw new ImportarException("14157", objeto.Codigo);
                }

                // Leading zeros are dropped, so "000042" is stored as "42".
                objeto.Codigo = Convert.ToInt32(objeto.Codigo).ToString();
                // Only trailing spaces are removed; leading spaces in Observacao and Dados are
                // kept.
                objeto.Observacao = linha.PadRight(106, ' ').Substring(6, 100).TrimEnd(' ');
                objeto.Dados = linha.PadRight(386, ' ').Substring(106, 280).TrimEnd(' ');

                // The length limit is checked after the fields are read, so the error carries the
                // already normalized code.
                if (linha.Length > 386)
                {
                    throw new ImportarException("14160", objeto.Codigo);
                }

                if (objeto.Dados.Length < 1)
                {
                    throw new ImportarException("14155", objeto.Codigo);
                }
            }
            catch (ImportarException ex)
            {
                // Only ImportarException is caught; the message and its auxiliary info are logged
                // and the line yields null.
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                return null;
            }
            return objeto;
        }

        /// <summary>
        /// Writes one export line with the same column widths that LeLinha reads.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string strLinha = String.Empty;
            CampoExtra3TO objeto = (CampoExtra3TO)TOParaTransformar;

            // The stored code is zero-padded back to six digits, e.g. "42" becomes "000042".
            string Codigo = Convert.ToInt32(objeto.Codigo).ToString("000000");
            // Line breaks in Observacao become spaces so the record stays on one line. PadRight
            // only pads, so text longer than 100 characters would widen the line.
            string Observacao = objeto.Observacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(100);
            string Dados = objeto.Dados.PadRight(280, ' ');

            strLinha = Codigo + Observacao + Dados;

            arquivoExportacao.WriteLine(strLinha);
        }
    }
}
