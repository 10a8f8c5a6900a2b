/*
 * Exports departments as tab-separated lines. The header written by EscreveCabecalho is followed
 * by one line per distinct department referenced by the items passed to EscreveLinha. Each
 * department is looked up by code through DepartamentoNegocio using ConexaoBD. Codes already
 * handled are remembered for the life of the instance, so each department is written at most once
 * per export.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alnolor.MGV6.Comuns.TOs;
using System.IO;
using Alnolor.Componentes;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Importacao
{
    internal class LayoutArquivoDepartamentoAclas : ILayoutArquivo
    {
        private SqlConnection conexaoBD;
        private LogErroImportacao FLogErro;
        /// <summary>
        /// Department codes already handled by this instance. It is never cleared, so reusing the
        /// instance for another file would skip those departments.
        /// </summary>
        private List<int> ListaDosExportados;

        public int NumeroUnidadeNegocio { get; set; }

        public LayoutArquivoDepartamentoAclas(int unidadeNegocio)
        {
            this.NumeroUnidadeNegocio = unidadeNegocio;
            ListaDosExportados = new List<int>();
        }

        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO item = (ItemTO)TOParaTransformar;
            // Items with a zero or negative department code produce no line.
            if (item.CodDepartamento > 0)
            {
                if (!ListaDosExportados.Contains(item.CodDepartamento))
                {
                    // The code is recorded before the lookup, so a department missing from the
                    // database is not looked up again.
                    ListaDosExportados.Add(item.CodDepartamento);

                    using (DepartamentoNegocio negocio = new DepartamentoNegocio(this.NumeroUnidadeNegocio))
                    {
                        negocio.Conexao = ConexaoBD;
                        DepartamentoTO departamento = negocio.SelecionaPorCodigo(item.CodDepartamento);
                        if (departamento != null)
                        {
                            string codText = string.Empty;
                            StringBuilder linha = new StringBuilder();

                            // For department 3 named Padaria the line is "3\tPadaria\t1\t1\t",
                            // with a trailing tab after the last column.
                            linha.AppendFormat("{0}\t", departamento.Codigo);
                            linha.AppendFormat("{0}\t", departamento.Descricao);
                            // Both flags are always written as 1.
                            linha.AppendFormat("{0}\t", 1);       // ShowPosition
                            linha.AppendFormat("{0}\t", 1);        // IsShowTouch1
                            codText = linha.ToString();

                            arquivoExportacao.WriteLine(codText);
                        }
                    }
                }
            }
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // This layout is export-only; reading is not supported.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes column names in the same order as the fields in EscreveLinha.
        /// </summary>
        internal void EscreveCabecalho(StreamWriter arquivoExportacao)
        {
            string codText = string.Empty;
            StringBuilder linha = new StringBuilder();

            linha.AppendFormat("{0}\t", "ID");
            linha.AppendFormat("{0}\t", "Name");
            linha.AppendFormat("{0}\t", "ShowPosition");
            linha.AppendFormat("{0}\t", "IsShowTouch1");
            codText = linha.ToString();

            arquivoExportacao.WriteLine(codText);
        }
    }
}
