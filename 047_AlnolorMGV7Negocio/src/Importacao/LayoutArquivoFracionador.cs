/*
 * Reads and writes fracionador records as fixed-width lines: a 4-digit code at positions 0–3, a
 * 100-character remark at 4–103 and 280 characters of data at 104–383. LeLinha validates the code
 * and overall length, logging a failure and returning null, and EscreveLinha writes the same
 * layout back.
 */
#region
using System;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
#endregion
namespace Alnolor.MGV7.Negocio.Importacao
{
    class LayoutArquivoFracionador : ILayoutArquivo
    {
        #region Campos

        #region ILayoutArquivo

        private LogErroImportacao FLogErro;

        #endregion

        #endregion

        #region Propriedades 

        #region ILayoutArquivo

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

        private System.Data.SqlClient.SqlConnection conexaoBD;

        public System.Data.SqlClient.SqlConnection ConexaoBD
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

        #endregion

        #endregion

        #region Metodos

        #region ILayoutArquivo

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regex = new Regex(@"^[0-9]+$");
            FracionadorTO fracionador = new FracionadorTO();

            try
            {
                #region Codigo

                // Padding first lets a short line be read without Substring throwing. Trim then
                // removes the spaces, so "12  " becomes "12" and fails the length check.
                fracionador.Codigo = linha.PadRight(4, ' ').Substring(0, 4).Trim();
                
                if(fracionador.Codigo.Length < 4)
                {
                    throw new ImportarException("49502", fracionador.Codigo);
                }
                
                // Only ASCII digits pass, so a sign or an inner space is rejected before
                // Convert.ToInt32 sees it.
                if (!regex.IsMatch(fracionador.Codigo))
                {
                    throw new ImportarException("49503", fracionador.Codigo);
                }

                // "0000" is rejected. Leading zeros are then stripped, so "0007" is stored as "7".
                if (Convert.ToInt32(fracionador.Codigo) < 1)
                {
                    throw new ImportarException("49506", fracionador.Codigo);
                }

                fracionador.Codigo = fracionador.Codigo.TrimStart('0');

                #endregion

                #region Observacao

                // Missing columns read as empty because of the padding, and trailing spaces are
                // trimmed.
                fracionador.Observacao = linha.PadRight(104, ' ').Substring(4, 100).TrimEnd(' ');

                #endregion

                #region Dados

                fracionador.Dados = linha.PadRight(384, ' ').Substring(104, 280).TrimEnd(' ');

                #endregion

                // Checked after parsing: trailing spaces past column 384 are allowed, but any
                // other character there rejects the line.
                if(linha.TrimEnd(' ').Length > 384)
                {
                    throw new ImportarException("49508", fracionador.Codigo);
                }

                return fracionador;
            }
            catch (ImportarException ex)
            {
                // The error is logged instead of rethrown, and the caller receives null for the
                // bad line.
                LogErro.GravaLogErro(ex.Message, new string[] { ex.InfoAuxiliar });
                return null;
            }
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, System.IO.StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;

            // The code is written zero-padded to 4, so "7" becomes "0007". Line breaks in the
            // remark become spaces so the record stays on one line.
            FracionadorTO fracionador = (FracionadorTO)TOParaTransformar;

            // codigo
            string codigo = Convert.ToInt32(fracionador.Codigo).ToString("0000");

            // observacao 
            string observacao = fracionador.Observacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(100);

            // dados
            string dados = fracionador.Dados.PadRight(280);

            // Fields are padded to 100 and 280 characters, not cut.
            linha = codigo + observacao + dados;

            arquivoExportacao.WriteLine(linha);
        }
        #endregion
        #endregion
    }
}
