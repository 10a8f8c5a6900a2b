using System.Data.SqlClient;

namespace Alnolor.MGV6.Comuns.Utils
{
    /// <summary>
    /// Classe responsável por transformar erros de SGBD em mensagens amigaveis.
    /// </summary>
    public class TransformaErroSGBD
    {
        #region Metodos

        /// <summary>
        /// Constructor.
        /// </summary>
        private TransformaErroSGBD()
        {

        }

        /// <summary>
        /// Retorna a chave do recurso para exibir o erro de acordo com o exception SqlException.
        /// </summary>
        /// <param name="ex">So necessario passar o SqlException.</param>
        /// <returns></returns>
        public static string GetErrorCode(SqlException ex)
        {
            switch (GetErrorCodeID(ex))
            {
                case 2627:
                    return "500";

                case 2601:
                    return "500";

                case 547:
                    return "501";

                case 10054:
                    return "Não foi possível acessar o banco de dados. Detalhes do erro:  \r\n{0}";

                case 1231:
                    return "Não foi possível acessar o banco de dados. Detalhes do erro:  \r\n{0}";

                case 17142:
                    return "Banco de dados inacessível.";

                case 8178:
                    return "Um ou mais parametro obrigatório não foi informado.";
                    
            }
            return "Banco de dados inacessível.";
        }

        /// <summary>
        /// Retorna o codigo do erro do exception.
        /// </summary>
        /// <param name="ex">So necessario passar o SqlException.</param>
        /// <returns></returns>
        public static int GetErrorCodeID(SqlException ex)
        {
            int intReturnValue = 0;
            if (ex.Errors.Count > 0)
            {
                intReturnValue = ex.Errors[0].Number;
            }
            return intReturnValue;
        }

        #endregion
    }
}
