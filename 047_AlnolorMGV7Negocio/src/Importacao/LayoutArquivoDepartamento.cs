/*
 * Converts between department records and fixed-width text lines. LeLinha parses a line of up to
 * 43 characters into a DepartamentoTO, and EscreveLinha writes a record back in the same layout.
 * Parse errors are raised as ImportarException inside LeLinha, logged through LogErro, and turned
 * into a null result.
 */
using System;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.Componentes;
using System.IO;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Enums;
using System.Text.RegularExpressions;
using System.Data.SqlClient;

namespace Alnolor.MGV7.Negocio.Importacao
{
	class LayoutArquivoDepartamento : ILayoutArquivo
	{
        /// <summary>
        /// Set by the caller; LeLinha writes every rejected line to it.
        /// </summary>
        private LogErroImportacao FLogErro;
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }
        private SqlConnection conexaoBD;
        public SqlConnection ConexaoBD
        {
            get
            {
                return conexaoBD;
            }
            set
            {
                this.conexaoBD = value;
            }
        }

        #region ILayoutArquivo Members
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex expressaoNumerica = new Regex("^[0-9]+$");
            DepartamentoTO departamento = new DepartamentoTO();
            try
            {
                //linha enviada for maior de 43cx (linha|9C), retornar log de erro
                if (linha.Length > 43)
                {
                    throw new ImportarException("59507", departamento.Codigo);
                }

                // 00        -> codigo
                // 01        -> codigo
                departamento.Codigo = linha.PadRight(2, ' ').Substring(0, 2).Trim();

                if (departamento.Codigo.Length < 2) //o codigo tem que fazer parte da linha
                {
                    throw new ImportarException("59504", departamento.Codigo);
                }

                if (!expressaoNumerica.IsMatch(departamento.Codigo))
                {
                    throw new ImportarException("59505", departamento.Codigo);
                }

                // Only two digits pass the checks above, so the value is 0 to 99 and cannot
                // overflow; "00" is rejected here.
                if (Convert.ToInt32(departamento.Codigo) < 1)
                {
                    throw new ImportarException("59506", departamento.Codigo);
                }

                // Leading zeros are removed after validation, so "05" is stored as "5".
                departamento.Codigo = departamento.Codigo.TrimStart('0');

                //02-41     -> demais campos
                departamento.Descricao = linha.PadRight(42, ' ').Substring(2, 40).TrimEnd(' ');

                // 42 -> modo auditoria
                if (linha.Length == 43)
                {
                    int ativa;

                    // The flag must parse as exactly 0 or 1. Lines of 42 characters or fewer leave
                    // AtivaModoAuditoria untouched.
                    if (!int.TryParse(linha.PadRight(43, ' ').Substring(42, 1).TrimEnd(' '), out ativa) || !(ativa == 1 ^ ativa == 0))
                    {
                        throw new ImportarException("116833", departamento.Codigo);  // deve ser 1 para sim e 0 para nao 
                    }

                    departamento.AtivaModoAuditoria = Convert.ToBoolean(ativa);
                }
                if (departamento.Descricao.Length < 1)
                {
                    throw new ImportarException("59508", departamento.Codigo);
                }

            }
            catch (ImportarException exc)
            {
                LogErro.GravaLogErro(exc.Message, new string[] { exc.InfoAuxiliar });
                return null;
            }
            return departamento;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string codigo = string.Empty;
            string descricao = string.Empty;
            string linha = string.Empty;
            DepartamentoTO departamentoTO = (DepartamentoTO)TOParaTransformar;

            // Writes the code as two digits, the description padded or cut to 40 characters, and
            // the audit flag as 1 or 0, giving 43 characters. For example, code "5", "Carnes" and
            // true give "05Carnes" plus 34 spaces plus "1".
            codigo = Convert.ToInt32(departamentoTO.Codigo).ToString("00");

            descricao = departamentoTO.Descricao.PadRight(40).Substring(0, 40);

            linha = codigo + descricao + Convert.ToInt32(departamentoTO.AtivaModoAuditoria).ToString();
            arquivoExportacao.WriteLine(linha);
        }

        #endregion
    }
}
