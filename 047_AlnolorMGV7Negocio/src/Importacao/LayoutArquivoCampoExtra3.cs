/*
 * Reads and writes fixed-width records of 386 characters: a 6-digit code, a 100-character
 * observation and 280 characters of data. LeLinha validates each field and, on an
 * ImportarException, logs the message with the code and returns null. A caller therefore receives
 * either a complete CampoExtra3TO or nothing. EscreveLinha builds the same layout from a TO.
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
    internal class LayoutArquivoCampoExtra3 : ILayoutArquivo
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
            // Digits only; signs, spaces inside the code and letters fail the match.
            Regex rCodigo = new Regex(@"^[0-9]+$");

            CampoExtra3TO CampoExtra3TO = new CampoExtra3TO();

            try
            {
                // Padding to 6 keeps Substring in range for short lines; the trim turns blank or
                // space-filled positions into a shorter string that the next check rejects.
                CampoExtra3TO.Codigo = linha.PadRight(6, ' ').Substring(0, 6).Trim();
                if (CampoExtra3TO.Codigo.Length < 6)
                    throw new ImportarException("14153", CampoExtra3TO.Codigo);
                if (!rCodigo.IsMatch(CampoExtra3TO.Codigo))
                    throw new ImportarException("14154", CampoExtra3TO.Codigo);
                // A code of 000000 passes the digit check but is rejected here.
                if (Convert.ToInt32(CampoExtra3TO.Codigo) < 1)
                    throw new ImportarException("14157", CampoExtra3TO.Codigo);
                // Leading zeros are dropped for storage, so "000042" becomes "42".
                CampoExtra3TO.Codigo = Convert.ToInt32(CampoExtra3TO.Codigo).ToString();

                // Padding to the full record width lets a line that stops early still yield empty
                // trailing fields instead of throwing.
                CampoExtra3TO.Observacao = linha.PadRight(106).Substring(6, 100).TrimEnd(' ');
                CampoExtra3TO.Dados = linha.PadRight(386).Substring(106, 280).TrimEnd(' ');

                // Over-length lines are rejected only after parsing, so the logged code is already
                // normalised.
                if (linha.Length > 386)
                    throw new ImportarException("14160", CampoExtra3TO.Codigo);

                // A record whose data column is all spaces is rejected.
                if (CampoExtra3TO.Dados.Length < 1)
                    throw new ImportarException("14155", CampoExtra3TO.Codigo);
            }
            catch (ImportarException ie)
            {
                // LogErro must be assigned before the first invalid line, since it is used here
                // without a check.
                this.LogErro.GravaLogErro(ie.Message, ie.InfoAuxiliar);
                return null;
            }

            return CampoExtra3TO;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            CampoExtra3TO CampoExtra3TO = (CampoExtra3TO)TOParaTransformar;

            // The stored code is padded back to six digits, so "42" is written as "000042".
            string codigo = Convert.ToInt32(CampoExtra3TO.Codigo).ToString("000000");
            // Line breaks in the observation are replaced by spaces so each record stays on one
            // output line.
            string observacao = CampoExtra3TO.Observacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(100);
            string dados = CampoExtra3TO.Dados.PadRight(280, ' ');

            linha = (codigo + observacao + dados);
            arquivoExportacao.WriteLine(linha);
        }

        #endregion
    }
}
