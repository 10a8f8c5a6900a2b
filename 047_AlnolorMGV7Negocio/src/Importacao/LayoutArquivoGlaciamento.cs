/*
 * Reads and writes glazing percentage records in a fixed-width layout: a six-digit code, four
 * digits holding the percentage in hundredths, and a twenty-character description. EscreveLinha
 * builds one such line from a PercentualGlaciamentoTO. LeLinha parses one back, logging and
 * returning null for the lines it rejects.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivoGlaciamento : ILayoutArquivo
    {
        #region [PROPRIEDADES PRIVADAS]
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        #endregion [PROPRIEDADES PRIVADAS]

        #region [PROPRIEDADES]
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
        #endregion [PROPRIEDADES]

        #region [MÉTODOS PÚBLICOS]
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linhaGerada = string.Empty;

            PercentualGlaciamentoTO percentualGlaciamento = (PercentualGlaciamentoTO)TOParaTransformar;

            string codigo = Convert.ToInt32(percentualGlaciamento.Codigo).ToString("000000");
            // The percentage is written in hundredths: 12.5 becomes 1250 and is written as "1250".
            string percentual = (percentualGlaciamento.Percentual * 100).ToString("0000");
            // Padding to 20 keeps the field width fixed when the description is short.
            string descricao = Metodos.TruncString(percentualGlaciamento.Descricao.PadRight(20, ' '), 20);

            linhaGerada = codigo + percentual + descricao;
                       
            arquivoExportacao.WriteLine(linhaGerada);
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regex = new Regex("^[0-9]+$");

            try
            {
                if (string.IsNullOrEmpty(linha.Trim()))
                {
                    throw new ImportarException("50509", string.Empty);
                }

                // Each field is padded before it is cut, so a short line yields space-filled
                // fields instead of an exception. Spaces then fail the digit check for code and
                // percentage, while a missing description just becomes empty. Characters after
                // position 30 are ignored.
                string codigo = linha.PadRight(6, ' ').Substring(0, 6);
                linha = linha.PadRight(6, ' ').Remove(0, 6);
                
                string percentual = linha.PadRight(4, ' ').Substring(0, 4);
                linha = linha.PadRight(4, ' ').Remove(0, 4);

                string descricao = linha.PadRight(20, ' ').Substring(0, 20);
                linha = linha.PadRight(20, ' ').Remove(0, 20);

                // The checks run on the raw fields, so the logged value is exactly what the file
                // held.
                if (!regex.IsMatch(codigo))
                {
                    throw new ImportarException("50503", codigo);
                }

                if (!regex.IsMatch(percentual))
                {
                    throw new ImportarException("64512", percentual);
                }
                
                PercentualGlaciamentoTO percentualGlaciamento = new PercentualGlaciamentoTO();
                // Example: "0000421250" followed by a description stores code "000042" as "42" and
                // reads "1250" as 12.50. The description gets no check beyond trimming.
                percentualGlaciamento.Codigo = Convert.ToInt32(codigo).ToString();
                percentualGlaciamento.Percentual = Convert.ToDecimal(percentual) / 100;
                percentualGlaciamento.Descricao = descricao.Trim();

                return percentualGlaciamento;

            }
            catch (ImportarException ipe)
            {
                // Only ImportarException is caught; the rejected line is logged and reported as
                // null.
                LogErro.GravaLogErro(ipe.Message, ipe.InfoAuxiliar);
                return null;
            }
        }
        #endregion [MÉTODOS PÚBLICOS]
    }
}
