using System;
using System.IO;
using System.Text.RegularExpressions;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using System.Data.SqlClient;


namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
	/// Layout do arquivo de importação e exportação de departamentos.
	/// </summary>
    internal class LayoutArquivoDepartamento : ILayoutArquivo
	{
        #region Atributos

        private LogErroImportacao FLogErro = null;

        #endregion

        #region Propriedades

        /// <summary>
        /// Instancia de log de erro de importação.
        /// </summary>
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        private SqlConnection conexaoBD = null;

        /// <summary>
        /// Conexao do Banco de Dados que será usado na importação dos arquivos.
        /// </summary>
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        #endregion

        /// <summary>
        /// Faz o tratamento do registro que vem na String e transforma-o em um TO.
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="unidadeNegocio">Unidade de negocio</param>
        /// <returns>TO com os dados da linha lida no arquivo.</returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // Digits only, no sign or spaces; used to validate the two-character code.
            Regex myRegEx = new Regex(@"^[0-9]+$");
            DepartamentoTO oDepartamentoTO = new DepartamentoTO();

            try
            {
                #region "Validação da linha."

                // O tamanho não pode ser maior que 43.
                if (linha.Length > 43)
                    throw new ImportarException("59507", oDepartamentoTO.Codigo);

                // Código
                oDepartamentoTO.Codigo = linha.PadRight(2, ' ').Substring(0, 2).Trim();

                // Código - Entrada Vazia
			    if (oDepartamentoTO.Codigo.Length < 2)
                    throw new ImportarException("59504", oDepartamentoTO.Codigo);

                //Number only
                if (myRegEx.IsMatch(oDepartamentoTO.Codigo) == false)
                    throw new ImportarException("59505", oDepartamentoTO.Codigo);

                // Código - Entrada 0
			    if (Convert.ToInt32(oDepartamentoTO.Codigo) < 1)
                    throw new ImportarException("59506", oDepartamentoTO.Codigo);

                // Stored without leading zeros, e.g. "05" becomes "5", matching the trimmed keys
                // used elsewhere.
                oDepartamentoTO.Codigo = oDepartamentoTO.Codigo.TrimStart('0');

                //Descricao
                oDepartamentoTO.Descricao = linha.PadRight(42, ' ').Substring(2, 40).TrimEnd(' ');

                // The audit flag is read only from full 43-character lines; shorter lines leave
                // the TO default.
                if(linha.Length == 43)
                {
                    string ativaModoAuditoria = linha.PadRight(43, ' ').Substring(42, 1).TrimEnd(' ');

                    int valor = 0;

                    // Accepts only 0 or 1: (valor == 1) == (valor == 0) is true exactly when valor
                    // is neither.
                    if (!(Int32.TryParse(ativaModoAuditoria, out valor)) || (valor == 1) == (valor == 0))
                        throw new ImportarException("116833", oDepartamentoTO.Codigo);

                    oDepartamentoTO.AtivaModoAuditoria = Convert.ToBoolean(valor);
                }
               

                // Descrição vazia
                if (oDepartamentoTO.Descricao.Length < 1)
                    throw new ImportarException("59508", oDepartamentoTO.Codigo);

                #endregion

            }
            catch (ImportarException e)
            {
                LogErro.GravaLogErro(e.Message, new string[] { e.InfoAuxiliar });
                return null;
            }
            return oDepartamentoTO;
        }
        
        /// <summary>
        /// Escreve uma linha no arquivo de interface da báscula.
        /// </summary>
        /// <param name="TOParaTransformar"></param>
        /// <param name="arquivoExportacao"></param>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string strLinha = string.Empty;
            DepartamentoTO oTO = (DepartamentoTO)TOParaTransformar;

            //Código
            string strCodigo = (Convert.ToInt32(oTO.Codigo).ToString("00"));
            
            //Descricao
            string strDescricao = (oTO.Descricao.PadRight(40).Substring(0, 40));

            //Concatena as Strings
            strLinha = strCodigo + strDescricao + Convert.ToInt32(oTO.AtivaModoAuditoria);

            //Insere a Formatação para a Exportação lendo o arquivo que cria a linha
            arquivoExportacao.WriteLine(strLinha);
        } 
	}
}
