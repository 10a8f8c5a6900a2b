using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.IO;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Classe que vai importar o arquivo de CampoExtra2 com o conteúdo do campo extra 2.
    /// </summary>
    internal class LayoutArquivoCampoExtra2 : ILayoutArquivo
    {
        #region PROPRIEDADES
        /// <summary>
        /// Este campo é responsável pela manipulação dos logs de erro do sistema.
        /// </summary>
        LogErroImportacao FLogErro;
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        /// <summary>
        /// Este campo é responsável ela conexão.
        /// </summary>
        SqlConnection conexaoBD = null;
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }
        #endregion PROPRIEDADES

        #region MÉTODOS

        /// <summary>
        /// Converte uma linha de um arquivo para um TO do CampoExtra2.
        /// </summary>
        /// <param name="linha">Linha lida do arquivo de dados.</param>
        /// <returns>CampoExtra2 não serializado.</returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regex = new Regex(@"^[0-9]+$");                 // expressão regular para testar a entrada
            CampoExtra2TO campoExtra2 = new CampoExtra2TO();           // TO para devolver

            try
            {
                // The first 4 columns hold the code, for example "0012". Blanks or fewer than 4
                // characters are rejected, and so is 0000.
                campoExtra2.Codigo = (linha.PadRight(4, ' ')).Substring(0, 4).Trim();
                if (campoExtra2.Codigo.Length < 4)
                    throw new ImportarException("47502", campoExtra2.Codigo);

                if (!regex.IsMatch(campoExtra2.Codigo))
                    throw new ImportarException("47503", campoExtra2.Codigo);

                if(Convert.ToInt32(campoExtra2.Codigo) < 1)
                    throw new ImportarException("47506", campoExtra2.Codigo);

                // Leading zeros are removed so that "0012" matches the registered key "12".
                campoExtra2.Codigo = campoExtra2.Codigo.TrimStart(new char[] { '0' });

                // The layout is 4 columns of code, then 100 of notes, then 280 of data, 384 in
                // all. Only trailing blanks are cut, so leading spaces used for alignment are
                // kept.
                campoExtra2.Observacao = (linha.PadRight(4 + 100, ' ')).Substring(4, 100).TrimEnd(new char[] { ' ' });
                campoExtra2.Dados = (linha.PadRight(4 + 100 + 280, ' ')).Substring(4 + 100, 280).TrimEnd(new char[] { ' ' });
                // The length check comes after the fields are read so that the log message can use
                // the code without its leading zeros.
                if (linha.Length > 384)
                    throw new ImportarException("47509", campoExtra2.Codigo);

                if (campoExtra2.Dados.Length < 1)
                    throw new ImportarException("47504", campoExtra2.Codigo);
                
            }
            catch (ImportarException impEx)
            {
                LogErro.GravaLogErro(impEx.Message, impEx.InfoAuxiliar);
                return null;
            }
            return campoExtra2;
        }

        /// <summary>
        /// Escreve uma linha no arquivo de exportação.
        /// </summary>
        /// <param name="TOParaTransformar">TO a serializar.</param>
        /// <param name="arquivoExportacao">Representa o arquivo de exportação.</param>
        public void EscreveLinha(AbstractTO TOParaTransformar, System.IO.StreamWriter arquivoExportacao)
        {
            string exportacao = string.Empty;
            CampoExtra2TO campoExtra2 = (CampoExtra2TO)TOParaTransformar;

            // The code is zero-padded back to 4 digits, so "12" becomes "0012". This mirrors the
            // TrimStart in LeLinha.
            string codigo = (Convert.ToInt32(campoExtra2.Codigo)).ToString("0000");
            // Line breaks in the notes become spaces so the record stays on one line. The data
            // field keeps its line breaks as they are.
            string observacao = campoExtra2.Observacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(100);
            string dados = campoExtra2.Dados.PadRight(280, ' ');

            exportacao = codigo + observacao + dados;

            arquivoExportacao.WriteLine(exportacao);
        }
        #endregion MÉTODOS
    }
}
