/*
 * Reads and writes extra-information records made of a six-digit code, a 100-column observation
 * and up to 1120 columns of text. LeLinha validates the code the same way as the other layouts and
 * takes the text after column 106. It rejects records whose text is blank, logs any
 * ImportarException through LogErro and returns null for such a line. EscreveLinha rebuilds the
 * line, padding the text to 1120 columns.
 */
using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;
using System.IO;
using Alnolor.MGV7.Comuns.Exceptions;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivoInformacaoExtra : ILayoutArquivo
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
            InformacaoExtraTO info = new InformacaoExtraTO();

            try
            {
                // Padding to six keeps Substring in range for short lines, which then fail the
                // length check.
                info.Codigo = linha.PadRight(6, ' ').Substring(0, 6).Trim();

                if (info.Codigo.Length < 6)
                {
                    throw new ImportarException("53502", info.Codigo);
                }

                if (!rgx.IsMatch(info.Codigo))
                {
                    throw new ImportarException("53503", info.Codigo);
                }

                // Rejects 000000; the checks above guarantee the conversion succeeds.
                if (Convert.ToInt32(info.Codigo) < 1)
                {
                    throw new ImportarException("53506", info.Codigo);
                }

                // For example, 000045 is stored as 45, and EscreveLinha pads it back to six
                // digits.
                info.Codigo = info.Codigo.TrimStart('0');

                info.Observacao = linha.PadRight(106, ' ').Substring(6, 100).TrimEnd(' ');

                int tamanhoLinha = 1120;
                // Everything from column 106 onward is padded to at least 1120 characters, and the
                // Substring below keeps exactly the first 1120. A short tail therefore works, and
                // text beyond column 1225 is dropped without error.
                string resto = linha.PadRight(106, ' ').Substring(106).PadRight(tamanhoLinha);
                info.InformacaoExtra = resto.Substring(0, tamanhoLinha).TrimEnd(' ');

                // Text made only of spaces trims to empty and is rejected with 53504.
                if (info.InformacaoExtra.Length < 1)
                {
                    throw new ImportarException("53504", info.Codigo);
                }

            }
            catch (ImportarException erroImportacao)
            {
                LogErro.GravaLogErro(erroImportacao.Message, erroImportacao.InfoAuxiliar);
                return null;
            }

            return info;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linhaExportada = string.Empty;

            InformacaoExtraTO info = (InformacaoExtraTO)TOParaTransformar;

            string codigo = Convert.ToInt32(info.Codigo).ToString("000000");

            // CRLF, a lone CR and a lone LF all become spaces, so the record occupies one output
            // line.
            string observaocao = info.Observacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(100);

            int tamanhoLinha = 1120;
            string informacaoExtra = info.InformacaoExtra.PadRight(tamanhoLinha);

            // The widths 6+100+1120 give the 1226 columns LeLinha reads back.
            linhaExportada = codigo + observaocao + informacaoExtra;

            arquivoExportacao.WriteLine(linhaExportada);
        }

    }
}
