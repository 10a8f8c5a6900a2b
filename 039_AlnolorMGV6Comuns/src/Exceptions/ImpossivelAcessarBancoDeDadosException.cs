using System;
 
namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção utilizada para tratar falhas de acesso ao banco de dados.
    /// </summary>
    public class ImpossivelAcessarBancoDeDadosException : Exception
    {
         /// <summary>
         /// Construtor para a exceção <see cref="ImpossivelAcessarBancoDeDadosException"/>.
         /// </summary>
         /// <param name="exeptionOriginal">Referência para a Exception original.</param>
        public ImpossivelAcessarBancoDeDadosException(Exception exeptionOriginal)
            : base(string.Format("Não foi possível acessar o banco de dados. Detalhes do erro:  \r\n{0}", exeptionOriginal.Message))
        { }
    }
}
