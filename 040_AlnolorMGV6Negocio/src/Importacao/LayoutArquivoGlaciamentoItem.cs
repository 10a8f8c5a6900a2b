/*
 * Writes the glaciamento percentage records for an item export. Each call gets one item. Its
 * glaciamento code is looked up and written as one fixed-width line, and the codes already written
 * are kept between calls, so that a code shared by many items is written only once per instance.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.Componentes;

namespace Alnolor.MGV6.Negocio.Importacao
{
    public class LayoutArquivoGlaciamentoItem : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        /// <summary>
        /// Contém informações para geração do log de erros.
        /// </summary>
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        private SqlConnection conexaoBD;
        /// <summary>
        /// Mantém a conexão a ser usada na exportação.
        /// </summary>
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }
        /// <summary>
        /// Número de unidade de negócio logada.
        /// </summary>
        private int _numeroUnidadeNegocio;

        /// <summary>
        /// Holds the glaciamento codes this instance has already handled. A new instance starts
        /// with an empty list.
        /// </summary>
        private List<int> _ListaDosExportados;

        public LayoutArquivoGlaciamentoItem(int numeroUnidadeNegocio)
        {
            _numeroUnidadeNegocio = numeroUnidadeNegocio;
            _ListaDosExportados = new List<int>();
        }


        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO itemTO = (ItemTO)TOParaTransformar;

            // Skips a null, zero or negative code, and any code already in the list.
            if (itemTO.CodGlaciamento.HasValue && itemTO.CodGlaciamento > 0
                && !_ListaDosExportados.Contains(itemTO.CodGlaciamento.Value))
            {
                // The code is added before the lookup, so a code with no stored record is also not
                // looked up again.
                _ListaDosExportados.Add(itemTO.CodGlaciamento.Value);

                // Obtém o PercentualGlaciamento do item
                using (PercentualGlaciamentoNegocio negocioGlac = new PercentualGlaciamentoNegocio(_numeroUnidadeNegocio))
                {
                    negocioGlac.Conexao = ConexaoBD;
                    PercentualGlaciamentoTO percentualGlaciamentoTO;

                    percentualGlaciamentoTO = negocioGlac.SelecionaPorCodigo(itemTO.CodGlaciamento.Value);
                    if (percentualGlaciamentoTO != null)
                    {
                        // The line has three parts: the code as 6 digits, the percentage times 100
                        // as 4 digits, and the description padded or cut to 20 characters. For
                        // example, code 7 with percentage 12.5 gives "000007" + "1250" + the
                        // description, 30 characters in all.
                        int numPerGl = Convert.ToInt32(percentualGlaciamentoTO.Codigo);
                        string codPerGl = numPerGl.ToString("000000");
                        string perPerGl = ((percentualGlaciamentoTO.Percentual) * 100).ToString("0000");
                        string desPerGl = Metodos.TruncString(percentualGlaciamentoTO.Descricao.PadRight(20, ' '), 20);
                        string registro = codPerGl + perPerGl + desPerGl;

                        arquivoExportacao.WriteLine(registro);
                    }
                }
            }
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            return null;
        }
    }
}
