namespace Alnolor.MGV7.Negocio.Importacao
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Data.SqlClient;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.Componentes;
    using Alnolor.MGV7.Negocio.Persistencia;

    public class LayoutArquivoGlaciamentoItem : ILayoutArquivo
    {


        /// <summary>
        /// Objeto que fica responsável por guardar os erros na importação.
        /// </summary>
        private LogErroImportacao FLogErro;
        /// <summary>
        /// Número de unidade que esta sendo exportado
        /// </summary>
        private int _numeroUnidadeNegocio;
        /// <summary>
        /// Propriedade que mantém os valores que foram importatos para não ocorrer duplicacao 
        /// das exportacoes
        /// </summary>
        private List<int> _ListaDosExportados;


        /// <summary>
        /// Permite mapear a string de conexão com o sql server, dependendo do origem da solicitação
        /// os objetos da transação já podem estar criados ou não, logo, precisa enviar a string de conexão.
        /// e da transação utilizada no momento.
        /// </summary>
        private SqlConnection conexaoBD;

        /// <summary>
        /// Objeto que fica responsável por guardar os erros na importação.
        /// </summary>
        public LogErroImportacao LogErro
        {
            set
            {
                FLogErro = value;
            }
            get
            {
                return FLogErro;
            }
        }

        /// <summary>
        /// Permite mapear a string de conexão com o sql server, dependendo do origem da solicitação
        /// os objetos da transação já podem estar criados ou não, logo, precisa enviar a string de conexão.
        /// e da transação utilizada no momento.
        /// </summary>
        public SqlConnection ConexaoBD
        {
            set
            {
                conexaoBD = value;
            }
            get
            {
                return conexaoBD;
            }
        }

        public LayoutArquivoGlaciamentoItem(int numeroUnidadeNegocio)
        {
            this._numeroUnidadeNegocio = numeroUnidadeNegocio;
            this._ListaDosExportados = new List<int>();
        }



        #region ILayoutArquivo Members

        /// <summary>
        /// Responsável por efetuar a gravação dos dados dos itens que tiverem flag de glaciamento exportados.
        /// </summary>
        /// <param name="TOParaTransformar">TO de Item a ser exportado.</param>
        /// <param name="arquivoExportacao">Arquivo de exportação.</param>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO itemTO = (ItemTO)TOParaTransformar;
            if (itemTO.CodGlaciamento != null && itemTO.CodGlaciamento > 0)
            {
                if (!this._ListaDosExportados.Contains((int)itemTO.CodGlaciamento))
                {
                    this._ListaDosExportados.Add((int)itemTO.CodGlaciamento);
                    using (PercentualGlaciamentoNegocio PCGlaciamentoNegocio = new PercentualGlaciamentoNegocio(this._numeroUnidadeNegocio))
                    {
                        PCGlaciamentoNegocio.Conexao = this.ConexaoBD;
                        PercentualGlaciamentoTO percentualGlaciamentoTO = PCGlaciamentoNegocio.SelecionaPorCodigo((int)itemTO.CodGlaciamento);
                        if (percentualGlaciamentoTO != null)
                        {
                            int temp = Convert.ToInt32(percentualGlaciamentoTO.Codigo);
                            string codigoGlaciamento = temp.ToString("000000");
                            string percGlaciamento = ((percentualGlaciamentoTO.Percentual * 100)).ToString("0000");
                            string descricao = Metodos.TruncString(percentualGlaciamentoTO.Descricao.PadRight(20, ' '), 20);
                            string line = codigoGlaciamento + percGlaciamento + descricao;
                            arquivoExportacao.WriteLine(line);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Método não utilizado, para que serve veja a propriedade TipoLayout na classe ImportacaoItem.
        /// </summary>
        /// <param name="linha">Linha lida do arquivo.</param>
        /// <param name="unidadeNegocio"></param>
        public Alnolor.MGV7.Comuns.TOs.AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            return null;
        }

        #endregion
    }
}
