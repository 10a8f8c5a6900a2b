/*
 * Validation exception whose message is the given code.
 */
namespace Alnolor.MGV6.Comuns.Exceptions
{
    public class ErroAoGravarException : ValidacaoException
    {
        public ErroAoGravarException(string codigo)
            : base(codigo)
        {
        }
    }
}
