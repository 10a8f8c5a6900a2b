/*
 * Reads and writes glazing percentage records as fixed-width lines: a 6-digit code, a 4-digit
 * percentage in hundredths and a 20-character description. LeLinha parses one line into a
 * PercentualGlaciamentoTO, and EscreveLinha writes one back in the same layout. Parse errors are
 * logged through LogErro and return null.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.Componentes;

namespace Alnolor.MGV6.Negocio.Importacao
{
    internal class LayoutArquivoGlaciamento : ILayoutArquivo
    {
        #region Atributos
        private LogErroImportacao FLogErro;

        public LogErroImportacao LogErro
        {
            get
            {
                return FLogErro;
            }
            set
            {
                this.FLogErro = value;
            }
        }

        SqlConnection conexaoBD;
        public System.Data.SqlClient.SqlConnection ConexaoBD
        {
            get
            {
                return this.conexaoBD;
            }
            set
            {
                this.conexaoBD = value;
            }
        }

        #endregion Atributos

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string registro = string.Empty;
            PercentualGlaciamentoTO perc = (PercentualGlaciamentoTO)TOParaTransformar;
            string txtCodigoGlaciamento = Convert.ToInt32(perc.Codigo).ToString("000000");
            // The percentage is written in hundredths. For example, 12.5 becomes "1250".
            string txtPercentualGlaciamento = (perc.Percentual * 100).ToString("0000");
            // The description is padded to at least 20 characters before TruncString, so short
            // descriptions fill their column.
            string txtDescricaoGlaciamento = Metodos.TruncString(perc.Descricao.PadRight(20, ' '), 20);

            registro = txtCodigoGlaciamento + txtPercentualGlaciamento + txtDescricaoGlaciamento;

            arquivoExportacao.WriteLine(registro);
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex r = new Regex("^[0-9]+$");

            try
            {
                // A blank or whitespace-only line is rejected with tag 50509.
                if (string.IsNullOrEmpty(linha.Trim()))
                {
                    throw new ImportarException("50509", string.Empty);
                }

                // Fields are cut from the front in order; padding turns missing characters into
                // spaces, so a short line fails the digit checks below instead of throwing.
                string txtCodigoGlaciamento = linha.PadRight(6, ' ').Substring(0, 6);
                linha = linha.PadRight(6, ' ').Remove(0, 6);
                string txtPercentualGlaciamento = linha.PadRight(4, ' ').Substring(0, 4);
                linha = linha.PadRight(4, ' ').Remove(0, 4);
                string txtDescricaoGlaciamento = linha.PadRight(20, ' ').Substring(0, 20);
                linha = linha.PadRight(20, ' ').Remove(0, 20);

                // All six code characters must be digits, so spaces from padding or a leading sign
                // are rejected.
                if (!r.IsMatch(txtCodigoGlaciamento))
                    throw new ImportarException("50503", txtCodigoGlaciamento);

                if (!r.IsMatch(txtPercentualGlaciamento))
                    throw new ImportarException("64512", txtPercentualGlaciamento);

                PercentualGlaciamentoTO percentualTO = new PercentualGlaciamentoTO();
                percentualTO.Codigo = Convert.ToInt32(txtCodigoGlaciamento).ToString();
                // The four digits are read as hundredths. For example, "000012" followed by "1250"
                // gives code "12" and percentage 12.50.
                percentualTO.Percentual = Convert.ToDecimal(txtPercentualGlaciamento) / 100;
                percentualTO.Descricao = txtDescricaoGlaciamento.Trim();

                return percentualTO;
            }
            catch (ImportarException expImport)
            {
                LogErro.GravaLogErro(expImport.Message, new string[] { expImport.InfoAuxiliar });
                return null;
            }
        }
    }
}
