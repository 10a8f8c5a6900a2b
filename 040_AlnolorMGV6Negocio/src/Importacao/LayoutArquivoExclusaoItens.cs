using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Exceptions;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Implementa o layout do arquivo de exclusão de itens.
    /// Extende <see cref="ILayoutArquivo"/>.
    /// </summary>
    public class LayoutArquivoExclusaoItens : ILayoutArquivo
    {
        /// <summary>
        /// Contém informações sobre a conexão com o banco de dados
        /// </summary>
        public SqlConnection ConexaoBD
        {
            get;
            set;
        }

        /// <summary>
        /// Contém informações para geração do log (err.log) da importação de itens
        /// </summary>
        public LogErroImportacao LogErro
        {
            get;
            set;
        }

        /// <summary>
        /// Número da Unidade de Negócio
        /// </summary>
        public int NumeroUnidadeNegocio
        {
            get;
            set;
        }

        /// <summary>
        /// Construtor de <see cref="LayoutArquivoExclusaoItens"/>
        /// </summary>
        public LayoutArquivoExclusaoItens(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Interpreta registro de item do arquivo de exclusão de itens.
        /// </summary>
        /// <param name="linha">Linha a ser extraída informações.</param>
        /// <returns>Item, caso sucesso; ou nada, caso contrário.</returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex reNumero = new Regex(@"^[0-9]+$");
            ItemTO resultTO = new ItemTO();

            try
            {
                if (string.IsNullOrEmpty(linha.Trim()))
                    throw new ImportarException("117301", resultTO.Codigo);

                if (linha.Length < 2)
                    throw new ImportarException("117302", resultTO.Codigo);

                string cod = linha.Substring(0, 2).Trim();

                if (!reNumero.IsMatch(cod))
                    throw new ImportarException("117303", resultTO.Codigo);

                // All-zero codes like "00" pass the regex but are rejected here as values below 1.
                if (Convert.ToInt32(cod) < 1)
                    throw new ImportarException("117303", resultTO.Codigo);

                // Line layout is columns 0 to 1 for the department, then columns 2 to 7 for the
                // item code. For example "01000123" gives department 1 and item "123".
                resultTO.CodDepartamento = int.Parse(cod.TrimStart('0'));

                // The line is rejected if it is too short to hold the six-digit item code.
                if (linha.Length < 8)
                    throw new ImportarException("117305", string.Empty);

                resultTO.Codigo = linha.Substring(2, 6).Trim();

                if (!reNumero.IsMatch(resultTO.Codigo))
                    throw new ImportarException("117304", string.Empty);

                if (Convert.ToInt32(resultTO.Codigo) < 1)
                    throw new ImportarException("117304", resultTO.Codigo);
                    
                // Leading zeros are stripped so codes match the unpadded item codes, for example
                // "000045" becomes "45".
                resultTO.Codigo = resultTO.Codigo.TrimStart('0');

            }
            catch (ImportarException iex)
            {
                // Any rejected line is logged and returns null, and the caller must skip it.
                LogErro.GravaLogErro(iex.Message, new string[] { iex.InfoAuxiliar });
                return null;
            }
            return resultTO;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            throw new NotSupportedException();
        }
    }
}
