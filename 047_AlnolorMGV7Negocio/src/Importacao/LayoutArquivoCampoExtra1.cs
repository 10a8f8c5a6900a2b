/*
 * Reads and writes 384-column extra-field records made of a four-digit code, a 100-column
 * observation and 280 columns of data. LeLinha validates the code, slices the two text fields, and
 * rejects lines longer than 384 characters or with empty data. Any ImportarException is logged
 * through LogErro and the line yields null. EscreveLinha pads each field back to its width.
 */
using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;
using System.IO;
using Alnolor.MGV7.Comuns.Exceptions;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivoCampoExtra1 : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        private SqlConnection conexaoBD;
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex rgx = new Regex("^[0-9]+$");
            CampoExtra1TO cmp = new CampoExtra1TO();

            try
            {
                // Padding to four keeps Substring in range; a shorter code then fails the length
                // check.
                cmp.Codigo = linha.PadRight(4, ' ').Substring(0, 4).Trim();

                if (cmp.Codigo.Length < 4)
                {
                    throw new ImportarException("46502", cmp.Codigo);
                }

                if (!rgx.IsMatch(cmp.Codigo))
                {
                    throw new ImportarException("46503", cmp.Codigo);
                }

                // Rejects 0000; the digit check above guarantees the conversion succeeds.
                if (Convert.ToInt32(cmp.Codigo) < 1)
                {
                    throw new ImportarException("46506", cmp.Codigo);
                }

                // Leading zeros are dropped, e.g. 0042 becomes 42; EscreveLinha pads it back to
                // four digits.
                cmp.Codigo = cmp.Codigo.TrimStart('0');

                cmp.Observacao = linha.PadRight(104, ' ').Substring(4, 100).TrimEnd(' ');

                cmp.Dados = linha.PadRight(384, ' ').Substring(104, 280).TrimEnd(' ');

                // The limit is tested on the untrimmed line, so trailing spaces beyond column 384
                // also cause rejection.
                if (linha.Length > 384)
                {
                    throw new ImportarException("46509", cmp.Codigo);
                }

                // Data made only of spaces trims to empty and is rejected.
                if (cmp.Dados.Length < 1)
                {
                    throw new ImportarException("46504", cmp.Codigo);
                }

            }
            catch (ImportarException erroImportacao)
            {
                LogErro.GravaLogErro(erroImportacao.Message, erroImportacao.InfoAuxiliar);
                return null;
            }

            return cmp;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linhaExportada = string.Empty;

            CampoExtra1TO cmp = (CampoExtra1TO)TOParaTransformar;

            string codigo = Convert.ToInt32(cmp.Codigo).ToString("0000");

            // Line breaks in the observation become spaces so the record stays on one output line.
            string observaocao = cmp.Observacao.Replace("\r\n"," ").PadRight(100);

            string dados = cmp.Dados.PadRight(280, ' ');

            // The widths 4+100+280 give the 384 columns LeLinha reads.
            linhaExportada = codigo + observaocao + dados;

            arquivoExportacao.WriteLine(linhaExportada);
        }
    }
}
