/*
 * Exception whose message puts a fixed database-access text before the original exception's
 * message; the original is not kept as InnerException.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ImpossivelAcessarBancoDeDadosException : System.Exception
    {
        public ImpossivelAcessarBancoDeDadosException(Exception exeptionOriginal) :
            base("Não foi possível acessar o banco de dados. Detalhes do erro: " 
            + " \r\n" + exeptionOriginal.Message)
        {
        }
    }
}
