/*
 * Reads and writes fixed-width supplier lines: a four-digit code in columns 0 to 3, observation in
 * columns 4 to 103 and data in columns 104 to 383. LeLinha validates the line and logs any
 * ImportarException through LogErro, returning null for rejected lines. In central mode, with the
 * matching ini option on, a purely numeric observation replaces the supplier code and sets
 * CodigoFornecedorNaObservacao. EscreveLinha writes the same 384-column layout back.
 */
using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.IO;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;


namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// classe usada para importar dados de um arquivo de fornecedores.
    /// </summary>
    internal class LayoutArquivoTxFornecedor : ILayoutArquivo
    {
        //contém o log da linha que está sendo importada.
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

        /// <summary>
        /// LeLinha sets this to true and never clears it, so after one line uses its observation as
        /// the code it stays true for the rest of that instance's lines.
        /// </summary>
        public bool CodigoFornecedorNaObservacao { get; set; } = false;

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
        #endregion propriedades

        #region ILayoutArquivo Members

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regexInteiro = new Regex("^[0-9]+$");
            FornecedorTO objeto = new FornecedorTO();
            try
            {
                // The code is trimmed but not length-checked, so "12" followed by spaces is
                // accepted; a blank field fails the digit check.
                objeto.Codigo = linha.PadRight(4, ' ').Substring(0, 4).Trim();
                if (!regexInteiro.IsMatch(objeto.Codigo))
                {
                    throw new ImportarException("51503", objeto.Codigo);
                }
                if (Convert.ToInt32(objeto.Codigo) < 1)
                {
                    throw new ImportarException("51512", objeto.Codigo);
                }
                objeto.Codigo = objeto.Codigo.TrimStart('0');
                // CodigoArqTxt keeps the code as read from the file, before the observation can
                // replace Codigo below.
                objeto.CodigoArqTxt = Convert.ToInt32(objeto.Codigo);
                objeto.Observacao = linha.PadRight(104, ' ').Substring(4, 100).TrimEnd(' ');
                if (InformacoesMGV.ModoCentral && MgvIni.CR_AnalisaArquivoFornecedorComCodigoNaObservacao && objeto.Observacao.Trim().Length > 0)
                {
                    int codigoFornecedor;
                    // Only an observation that parses whole as an integer, for example "1234",
                    // becomes the supplier code.
                    if (Int32.TryParse(objeto.Observacao.Trim(), out codigoFornecedor))
                    {
                        CodigoFornecedorNaObservacao = true;
                        objeto.Codigo = codigoFornecedor.ToString();
                    }
                }
                objeto.Dados = linha.PadRight(384, ' ').Substring(104, 280).TrimEnd(' ');
                // A line with no data in columns 104 to 383 is rejected.
                if (objeto.Dados.Trim().Length == 0)
                {
                    throw new ImportarException("51504", objeto.Codigo);
                }
                if (linha.TrimEnd(' ').Length > 384)
                {
                    throw new ImportarException("51509", objeto.Codigo);
                }
            }
            catch (ImportarException iEx)
            {
                LogErro.GravaLogErro(iEx.Message, iEx.InfoAuxiliar);
                return null;
            }
            return objeto;
        }

        #endregion

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linhaSerEscrita = string.Empty;
            FornecedorTO FornecedorTO = (FornecedorTO)TOParaTransformar;
            string codFornecedor = Convert.ToInt32(FornecedorTO.Codigo).ToString("0000");
            // CRLF, lone CR and lone LF all become spaces. Each field is padded or cut to its
            // width, so the line is always 4 + 100 + 280 = 384 characters.
            string obsFornecedor = FornecedorTO.Observacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(100, ' ').Substring(0, 100);
            string dadosFornecedor = FornecedorTO.Dados.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(280, ' ').Substring(0, 280);

            linhaSerEscrita = codFornecedor + obsFornecedor + dadosFornecedor;
            arquivoExportacao.WriteLine(linhaSerEscrita);
        }
    }
}
