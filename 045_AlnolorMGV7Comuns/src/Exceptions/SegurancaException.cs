/*
 * Business exception base for the password exceptions; its inner exception, when given, must be a
 * NegocioException.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class SegurancaException : NegocioException
    {
        public SegurancaException(string codigo)
            : base(codigo)
        { }

        public SegurancaException(string codigo, NegocioException innerException)
            : base(codigo, innerException)
        {
        }
    }
}
