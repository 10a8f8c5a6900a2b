/*
 * Parses and writes fixed-width department records of up to 43 characters: a 2-digit code, a
 * 40-character description and an optional 1-digit audit flag. LeLinha checks each field in turn,
 * and any ImportarException it raises is logged through LogErro and turns into a null result, so
 * the caller gets either a filled DepartamentoTO or nothing. EscreveLinha builds the same layout
 * back with all 43 characters, which is the longest line LeLinha accepts.
 */
using cloud.zalvivik.MGV.Shared;
using cloud.zalvivik.MGV.Shared.TO;
using System;
using System.IO;
using System.Text.RegularExpressions;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    public class LayoutArquivoDepartamento : ILayoutArquivo
    {
        #region Atributos

        /// <summary>
        /// Backing field for LogErro; it stays null until a caller assigns it.
        /// </summary>
        LogErroImportacao FLogErro;

        #endregion

        #region Propriedades

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// unidadeNegocio is not used by this layout.
        /// </summary>
        public AbstractTO LeLinha( string linha, int unidadeNegocio )
        {
            Regex regex = new Regex(@"^[0-9]+$");

            DepartamentoTO departamento = new DepartamentoTO();

            try
            {
                #region Validação do tamanho da linha

                /// Passou 43 caracteres, apresenta erro de layout
                if (linha.Length > 43)
                {
                    throw new ImportarException("59507", departamento.Codigo);
                }

                #endregion

                #region Código

                //  Recupera o campo numérico de 2 caracteres
                departamento.Codigo = linha.PadRight(2).Substring(0, 2).Trim();

                /// Campo vazio, sem o código do produto
                if (departamento.Codigo.Length < 2)
                {
                    // Trim runs before this test, so a blank code or one with a space, such as "5
                    // ", is shorter than 2 and is rejected here.
                    throw new ImportarException("59504", departamento.Codigo);
                }

                ///Campo NÃO numérico
                if (!regex.IsMatch(departamento.Codigo))
                {
                    throw new ImportarException("59505", departamento.Codigo);
                }

                /// Checagem se o campo é menor que 1
                if (Convert.ToInt32(departamento.Codigo) < 1)
                {
                    // Only "00" reaches this test, because both digits already passed the regex.
                    // It is rejected since codes start at 1, and past this point "07" is stored as
                    // "7".
                    throw new ImportarException("59506", departamento.Codigo);
                }

                /// A partir desse ponto, os zeros foram removidos à esquerda
                departamento.Codigo = departamento.Codigo.TrimStart('0');

                #endregion

                //  Recupera a descrição do departamento
                departamento.Descricao = linha.PadRight(42).Substring(2, 40).TrimEnd(' ');

                // The description is read from index 2 to 41. Only a line of exactly 43 characters
                // carries the audit flag at index 42. Shorter lines leave AtivaModoAuditoria as
                // the TO set it.
                if(linha.Length == 43)
                {
                    String auditoria = linha.PadRight(43).Substring(42,1).TrimEnd(' ');

                    // The second test is true only when result is neither 0 nor 1. For 2, both
                    // comparisons are false, so they are equal and the line is rejected. For 1,
                    // they differ and it passes. A blank flag trims to "" and fails TryParse.
                    if (!int.TryParse(auditoria, out int result)
                        || (result == 1) == (result == 0))
                    {
                        throw new ImportarException("116833", departamento.Codigo);
                    }

                    // Convert.ToBoolean maps 1 to true and 0 to false.
                    departamento.AtivaModoAuditoria = Convert.ToBoolean(result);
                }

                // This runs after the audit check, so a line that fails both reports 116833.
                if (departamento.Descricao.Length < 1)
                {
                    throw new ImportarException("59508", departamento.Codigo);
                }

            }
            catch( ImportarException ex)
            {
                // LogErro is dereferenced here, so it has to be assigned before a failing line is
                // read. Returning null lets the caller skip the record.
                LogErro.GravaLogErro(ex.Message, new string[1] { ex.InfoAuxiliar });
                return null;
            }

            return departamento;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;

            DepartamentoTO departamento = (DepartamentoTO)TOParaTransformar;

            #region Código de Balança

            // The code is parsed back to an int and zero-padded, which restores the digit removed
            // on import: "7" becomes "07".
            string codigo = Convert.ToInt32(departamento.Codigo).ToString("00");

            #endregion

            #region Descrição do Departamento

            // Short descriptions are padded and long ones truncated, so this field is exactly 40
            // characters.
            string dsDepartamento = departamento.Descricao.PadRight(40).Substring(0, 40);

            #endregion

            // The bool is written as 1 or 0, so the line is 2 + 40 + 1 = 43 characters and carries
            // the flag LeLinha reads at index 42.
            linha = codigo + dsDepartamento + Convert.ToInt32(departamento.AtivaModoAuditoria).ToString();

            arquivoExportacao.WriteLine(linha);
        } 

        #endregion
    }
}
