/*
 * Writes tab-separated department rows for an Aclas export, one row per distinct department
 * referenced by the items passed in. EscreveCabecalho writes the four column names. Each
 * EscreveLinha call takes an item, looks up its department through DepartamentoNegocio on the
 * shared ConexaoBD and appends a matching four-column row. The instance remembers which department
 * codes it has already handled, so one instance should serve one export file. ConexaoBD must be
 * set before the first EscreveLinha. Reading lines is not supported.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Descrição do layout de arquivo:
    /// - Departamento no Aclas
    /// </summary>
    internal partial class LayoutArquivoDepartamentoAclas : ILayoutArquivo
    {
        private SqlConnection conexaoBD;
        private LogErroImportacao FLogErro;

        /// <summary>
        /// Lista de códigos que já foram gravados, para evitar duplicidades na lista de exportação.
        /// </summary>
        private List<int> ListaDosExportados;

        public int NumeroUnidadeNegocio { get; set; }

        public LayoutArquivoDepartamentoAclas(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
            ListaDosExportados = new List<int>();
        }

        #region ILayoutArquivo Members

        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        public LogErroImportacao LogErro { get { return FLogErro; } set { FLogErro = value; } }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            var itemTO = (ItemTO)TOParaTransformar;

            // Codes of zero or less are never exported, and a code seen earlier is skipped. A file
            // listing many items of department 3 therefore gets a single row for 3.
            if (itemTO.CodDepartamento <= 0 || ListaDosExportados.Contains(itemTO.CodDepartamento))
            {
                return;
            }

            // The code is recorded before the lookup, so a department that is not found is not
            // looked up again for later items.
            ListaDosExportados.Add(itemTO.CodDepartamento);
            //Compila a string com o departamento do item
            using (DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio(NumeroUnidadeNegocio))
            {
                // A fresh DepartamentoNegocio is created and disposed on each call, reusing the
                // layout's connection.
                departamentoNegocio.Conexao = ConexaoBD;
                DepartamentoTO departamentoTO = departamentoNegocio.SelecionaPorCodigo(itemTO.CodDepartamento);
                if (departamentoTO == null) return;
                string linhaExportacao = string.Empty;
                var departamento = new StringBuilder();
                const char tabulacao = '\t';

                // Each value, including the last, is followed by a tab. The two trailing columns
                // are always 1, matching the ShowPosition and IsShowTouch1 header columns.
                departamento.AppendFormat("{0}" + tabulacao, departamentoTO.Codigo);
                departamento.AppendFormat("{0}" + tabulacao, departamentoTO.Descricao);
                departamento.AppendFormat("{0}" + tabulacao, 1);
                departamento.AppendFormat("{0}" + tabulacao, 1); //IsShowTouch 1
                linhaExportacao = departamento.ToString();

                // Escreve a linha no arquivo de exportação
                arquivoExportacao.WriteLine(linhaExportacao);
            }
        }

        #endregion

        /// <summary>
        /// Escreve o cabeçalho
        /// </summary>
        internal void EscreveCabecalho(StreamWriter arquivoExportacao)
        {
            string linhaExportacao = string.Empty;
            var departamento = new StringBuilder();
            const char tabulacao = '\t';
     
            departamento.AppendFormat("{0}" + tabulacao, "ID");
            departamento.AppendFormat("{0}" + tabulacao, "Name");
            departamento.AppendFormat("{0}" + tabulacao, "ShowPosition");
            departamento.AppendFormat("{0}" + tabulacao, "IsShowTouch1");
            linhaExportacao = departamento.ToString();

            // Escreve a linha no arquivo de exportação
            arquivoExportacao.WriteLine(linhaExportacao);
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // Export only: this layout cannot read lines.
            throw new NotSupportedException();
        }
    }
}
