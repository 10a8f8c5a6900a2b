/*
 * Converts supplier records between fixed-width text lines and FornecedorTO objects. LeLinha
 * splits a line into a 4-character code, a 100-character observation and a 280-character data
 * field, validates each, and logs failures through the assigned LogErro. EscreveLinha writes the
 * same three columns back out. LogErro must be set before LeLinha meets an invalid line, because
 * each rejected line is logged there and yields null.
 */
using System;
using System.IO;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Exceptions;
using System.Xml.XPath;

namespace Alnolor.MGV7.Negocio.Importacao
{
    class LayoutArquivoTxFornecedor : ILayoutArquivo
    {

        #region Atributos

       LogErroImportacao FLogErro;
        SqlConnection conexaoBD;

        #endregion

        #region Propriedades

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

        /// <summary>
        /// LeLinha sets this to true when an observation replaces the code; nothing in this class
        /// sets it back to false.
        /// </summary>
        public bool CodigoFornecedorNaObservacao { get; set; }

        #endregion

        #region Métodos

        /// <summary>
        /// Returns null instead of throwing for a rejected line; other exceptions, such as a null
        /// line, are not caught here.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex reg = new Regex("^[0-9]+$");

            FornecedorTO fornecedorTO = new FornecedorTO();
            try
            {
                // Padding before Substring lets short lines read as blanks instead of throwing;
                // e.g. "12" becomes "12  " and then "12" after Trim.
                fornecedorTO.Codigo = linha.PadRight(4, ' ').Substring(0, 4).Trim();
                if (!reg.IsMatch(fornecedorTO.Codigo))
                    throw new ImportarException("51503", fornecedorTO.Codigo);

                // The regex accepts "0000", which is rejected here as below 1; four digits cannot
                // overflow Int32.
                if (Convert.ToInt32(fornecedorTO.Codigo) < 1)
                    throw new ImportarException("51512", fornecedorTO.Codigo);

                // "0012" becomes "12" and CodigoArqTxt becomes 12; the check above guarantees at
                // least one non-zero digit remains.
                fornecedorTO.Codigo = fornecedorTO.Codigo.TrimStart(new Char[] { '0' });
                fornecedorTO.CodigoArqTxt = Convert.ToInt32(fornecedorTO.Codigo);

                fornecedorTO.Observacao = linha.PadRight(104, ' ').Substring(4, 100).TrimEnd(new char[]{' '});
                int codigoNaObservacao;
                // The number becomes the code only in central mode with the ini flag on, and only
                // when the whole trimmed observation is an integer; CodigoArqTxt keeps the file's
                // own code.
                if (InformacoesMGV.ModoCentral && MgvIni.CR_AnalisaArquivoFornecedorComCodigoNaObservacao && fornecedorTO.Observacao.Trim().Length > 0 && int.TryParse(fornecedorTO.Observacao.Trim(), out codigoNaObservacao))
                {
                    CodigoFornecedorNaObservacao = true;
                    fornecedorTO.Codigo = codigoNaObservacao.ToString();
                }

                fornecedorTO.Dados = linha.PadRight(384, ' ').Substring(104, 280).TrimEnd(new char[]{' '});
                if (fornecedorTO.Dados.Trim().Length == 0)
                    throw new ImportarException("51504", fornecedorTO.Codigo);

                // Checked last, so the overlong-line error may carry a code already replaced from
                // the observation; trailing spaces beyond column 384 are tolerated.
                if (linha.TrimEnd(new char[] { ' ' }).Length > 384)
                    throw new ImportarException("51509", fornecedorTO.Codigo);

            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                return null;
            }

            return fornecedorTO;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;

            FornecedorTO fornecedorTO = (FornecedorTO)TOParaTransformar;
            // Zero-pads back to four digits, e.g. "12" becomes "0012"; Codigo must be numeric or
            // Convert throws.
            string codigo = Convert.ToInt32(fornecedorTO.Codigo).ToString("0000");
            // Line breaks become spaces so each record stays on one output line, then the field is
            // padded or cut to exactly 100 characters.
            string observacao = fornecedorTO.Observacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(100, ' ').Substring(0, 100);
            string dados = fornecedorTO.Dados.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(280, ' ').Substring(0, 280);
            
            linha = codigo + observacao + dados;

            arquivoExportacao.WriteLine(linha);
        }

        #endregion

    }
}
