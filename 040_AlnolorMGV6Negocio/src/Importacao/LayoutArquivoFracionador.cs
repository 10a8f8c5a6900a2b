/*
 * Converts between fracionador records and fixed-width lines of 384 characters: a 4-digit code,
 * 100 characters of observation and 280 of data. LeLinha validates and parses one line; on any
 * ImportarException it logs through LogErro and returns null. EscreveLinha writes the same layout
 * back.
 */
using System;
using System.Text.RegularExpressions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Exceptions;
using System.Data.SqlClient;
using System.IO;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    internal class LayoutArquivoFracionador : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        public LogErroImportacao LogErro
        {
            get
            {
                return FLogErro;

            }
            set
            {
                FLogErro = value;
            }
        }
        public SqlConnection ConexaoBD
        {
            get
            {
                return conexaoBD;
            }
            set
            {
                conexaoBD = value;
            }
        }

        /// <summary>
        /// LogErro must be assigned before any line fails, since every error path writes to it.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regexNum = new Regex("^[0-9]+$");
            FracionadorTO fracionadorTO = new FracionadorTO();

            try
            {
                // Padding keeps Substring in range for short lines. The code must still be four
                // characters after trimming, so "12  " fails with 49502, while "0012" passes and
                // becomes "12" further down.
                fracionadorTO.Codigo = linha.PadRight(4, ' ').Substring(0, 4).Trim();

                if (fracionadorTO.Codigo.Length < 4)
                {
                    throw new ImportarException("49502", fracionadorTO.Codigo);
                }

                if (!regexNum.IsMatch(fracionadorTO.Codigo))
                {
                    throw new ImportarException("49503", fracionadorTO.Codigo);
                }


                if (Convert.ToInt32(fracionadorTO.Codigo) < 1)
                {
                    throw new ImportarException("49506", fracionadorTO.Codigo);
                }

                fracionadorTO.Codigo = fracionadorTO.Codigo.TrimStart(new char[] { '0' });

                fracionadorTO.Observacao = linha.PadRight(4 + 100, ' ').Substring(4, 100).TrimEnd(new char[] { ' ' });
                fracionadorTO.Dados = linha.PadRight(4 + 100 + 280, ' ').Substring(104, 280).TrimEnd(new char[] { ' ' });

                // Checked last, on the raw line without its trailing spaces, so any text past
                // position 384 is rejected even though the fields were already read.
                if (linha.TrimEnd(new char[] { ' ' }).Length > 384)
                {
                    throw new ImportarException("49508", fracionadorTO.Codigo);
                }
            }
            catch (ImportarException importe)
            {
                this.LogErro.GravaLogErro(importe.Message, importe.InfoAuxiliar);
                return null;
            }

            return fracionadorTO;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            FracionadorTO fracionador = (FracionadorTO)TOParaTransformar;

            // Restores the zero padding stripped on read, e.g. "12" becomes "0012". Line breaks in
            // the observation become spaces so the record stays on one line.
            string codigo = Convert.ToInt32(fracionador.Codigo).ToString("0000");
            string observacao = fracionador.Observacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(100);
            string dados = fracionador.Dados.PadRight(280);

            linha = codigo + observacao + dados;
            arquivoExportacao.WriteLine(linha);
        }
    }
}
