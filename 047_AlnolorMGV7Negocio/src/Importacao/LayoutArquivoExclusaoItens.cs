namespace Alnolor.MGV7.Negocio.Importacao
{
    using System;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Data.SqlClient;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Exceptions;

    /// <summary>
    /// Classe responsável pela leitura e gravação de itens a serem excluídos.
    /// </summary>
    public class LayoutArquivoExclusaoItens : ILayoutArquivo
    {
        /// <summary>
        /// Permite mapear a string de conexão com o sql server, dependendo do origem da solicitação
        /// os objetos da transação já podem estar criados ou não, logo, precisa enviar a string de conexão.
        /// e da transação utilizada no momento.
        /// </summary>
        public SqlConnection ConexaoBD { set; get; }

        /// <summary>
        /// Objeto que fica responsável por guardar os erros na importação.
        /// </summary>
        public LogErroImportacao LogErro { set; get; }

        /// <summary>
        /// Propriedade que indica o número de unidade do ERP a qual o registro pertence
        /// </summary>
        public int NumeroUnidadeNegocio { get; set; }   

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="unidadeNegocio"></param>
        public LayoutArquivoExclusaoItens(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        #region ILayoutArquivo Members

        /// <summary>
        /// Responsável por efetuar a leitura da linha que deve ter a seguinte formatação:(2 dígitos departamento + 6 dígitos item).
        /// </summary>
        /// <param name="linha">Linha lida do arquivo.</param>
        /// <param name="unidadeNegocio"></param>
        public Alnolor.MGV7.Comuns.TOs.AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regex = new Regex("^[0-9]+$");
            ItemTO itemTO = new ItemTO();

            try
            {
                if (string.IsNullOrEmpty(linha.Trim()))
                {
                    throw new ImportarException("117301", itemTO.Codigo);
                }

                if (linha.Length < 2)
                {
                    throw new ImportarException("117302", itemTO.Codigo);
                }

                string strDepartamento = linha.Substring(0, 2).Trim();

                if (!regex.IsMatch(strDepartamento))
                {
                    throw new ImportarException("117303", itemTO.Codigo);
                }

                if (Convert.ToInt32(strDepartamento) < 1)
                {
                    throw new ImportarException("117303", itemTO.Codigo);
                }

                itemTO.CodDepartamento = int.Parse(strDepartamento.TrimStart(new char[] { '0' }));
                
                if (linha.Length < 8)
                {
                    throw new ImportarException("117305", string.Empty);
                }

                itemTO.Codigo = linha.Substring(2, 6).Trim();

                if (!regex.IsMatch(itemTO.Codigo))
                {
                    throw new ImportarException("117304", string.Empty);
                }

                if (Convert.ToInt32(itemTO.Codigo) < 1)
                {
                    throw new ImportarException("117304", itemTO.Codigo);
                }

                itemTO.Codigo = itemTO.Codigo.TrimStart(new char[] { '0' });
            }
            catch(ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, new string[] { ex.InfoAuxiliar });
                return null;
            }
            
            return itemTO;
        }

        /// <summary>
        /// Método não utilizado.
        /// </summary>
        /// <param name="TOParaTransformar">TO de Item a ser exportado.</param>
        /// <param name="arquivoExportacao">Arquivo de exportação.</param>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
