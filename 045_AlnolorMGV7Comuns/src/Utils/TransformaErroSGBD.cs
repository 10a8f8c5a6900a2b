namespace Alnolor.MGV7.Comuns.Utils
{
    /// <summary>
    /// Classe que transforma os erros retornados pelo SGBD em uma linguagem apropriada para o usuario.
    /// </summary>
    public class TransformaErroSGBD
    {
        /// <summary>
        /// Contrutor privado para a classe.
        /// </summary>
        private TransformaErroSGBD()
        {
        }

        /// <summary>
        /// Classe responsavel por retorna a mensagem padrao de excessao para o SGBD
        /// </summary>
        /// <param name="ex">Excecao retornada pelo SGBD</param>
        /// <returns>Tag ou mensagem de erro para o usuario</returns>
        public static string GetErrorCode(System.Data.SqlClient.SqlException ex)
        {
            // Duplicate-key codes 2627 and 2601 map to tag "500" and foreign-key conflict 547 to
            // tag "501"; other codes return literal text, some with a {0} slot for details.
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
                default:
                    return "Banco de dados inacessível.";
            }
        }

        /// <summary>
        /// Only the first error in the collection is used; an exception with no errors yields 0,
        /// which falls to the default message.
        /// </summary>
        public static int GetErrorCodeID(System.Data.SqlClient.SqlException ex)
        {
            int numero = 0;
            if (ex.Errors.Count > 0)
                numero = ex.Errors[0].Number;

            return numero;
        }   
    }
}
