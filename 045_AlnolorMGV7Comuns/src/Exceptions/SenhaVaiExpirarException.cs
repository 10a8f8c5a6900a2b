/*
 * Security exception for a password about to expire; an optional inner exception must be a
 * NegocioException.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class SenhaVaiExpirarException : SegurancaException
    {
        public SenhaVaiExpirarException(string codigo)
            : base(codigo)
        {}

        public SenhaVaiExpirarException(string codigo, NegocioException innerException)
            : base(codigo, innerException)
        {
        }
    }
}
