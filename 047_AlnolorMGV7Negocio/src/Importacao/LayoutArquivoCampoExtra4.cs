/*
 * Reads and writes fixed-width CampoExtra4 records: columns 0–5 hold a numeric code, 6–105 an
 * observation and 106–385 data, for a maximum of 386 characters. LeLinha turns a line into a
 * CampoExtra4TO and checks each field. Any ImportarException is sent to the error log, and null
 * tells the caller to skip the line. EscreveLinha performs the reverse conversion for export.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Importacao
{
	internal class LayoutArquivoCampoExtra4 : ILayoutArquivo
    {
        #region ILayoutArquivo Members

        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

        /// <summary>
        /// Obtem ou define a referência para o objeto de log de importação
        /// </summary>
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        /// <summary>
        /// Obtém e define o objeto de conexão com o banco de dados
        /// </summary>
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        } 

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // The code must consist of digits from start to end.
            Regex rCodigo = new Regex(@"^[0-9]+$");

            CampoExtra4TO CampoExtra4TO = new CampoExtra4TO();

            try
            {
                // The line is padded so Substring never runs past the end; after trimming,
                // anything shorter than six characters fails the next check.
                CampoExtra4TO.Codigo = linha.PadRight(6, ' ').Substring(0, 6).Trim();
                if (CampoExtra4TO.Codigo.Length < 6)
                    throw new ImportarException("14253", CampoExtra4TO.Codigo);
                if (!rCodigo.IsMatch(CampoExtra4TO.Codigo))
                    throw new ImportarException("14254", CampoExtra4TO.Codigo);
                // Zero is rejected even when it is written as six digits.
                if (Convert.ToInt32(CampoExtra4TO.Codigo) < 1)
                    throw new ImportarException("14257", CampoExtra4TO.Codigo);
                // Storage keeps the code without leading zeros: "000105" becomes "105".
                CampoExtra4TO.Codigo = Convert.ToInt32(CampoExtra4TO.Codigo).ToString();

                // Padding to the record width lets a shorter line still produce empty observation
                // and data fields.
                CampoExtra4TO.Observacao = linha.PadRight(106).Substring(6, 100).TrimEnd(' ');
                CampoExtra4TO.Dados = linha.PadRight(386).Substring(106, 280).TrimEnd(' ');

                // The length limit is checked after the fields are read, so the error logs the
                // normalised code.
                if (linha.Length > 386)
                    throw new ImportarException("14260", CampoExtra4TO.Codigo);

                // Data that trims to nothing is an error, while an empty observation is accepted.
                if (CampoExtra4TO.Dados.Length < 1)
                    throw new ImportarException("14255", CampoExtra4TO.Codigo);
            }
            catch (ImportarException ie)
            {
                // The error is logged through LogErro, which must already be set, and null is
                // returned in place of a TO.
                this.LogErro.GravaLogErro(ie.Message, ie.InfoAuxiliar);
                return null;
            }

            return CampoExtra4TO;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            CampoExtra4TO CampoExtra4TO = (CampoExtra4TO)TOParaTransformar;

            // The six-digit zero-padded form restores the column width, for example "105" becomes
            // "000105".
            string codigo = Convert.ToInt32(CampoExtra4TO.Codigo).ToString("000000");
            // CR, LF and CRLF are all flattened to spaces so the record occupies exactly one text
            // line.
            string observacao = CampoExtra4TO.Observacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(100);
            string dados = CampoExtra4TO.Dados.PadRight(280, ' ');

            linha = (codigo + observacao + dados);
            arquivoExportacao.WriteLine(linha);
        }

        #endregion
    }
}
