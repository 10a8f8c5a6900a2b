/*
 * Validation exception for a failed save, taking only a code.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ErroAoGravarException : ValidacaoException
    {
        public ErroAoGravarException(string codigo)
            : base(codigo)
        {
        }
    }
}
