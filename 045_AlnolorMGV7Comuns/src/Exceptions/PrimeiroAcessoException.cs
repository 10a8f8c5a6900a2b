/*
 * Security exception for a first-access condition, taking a code.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class PrimeiroAcessoException : SegurancaException
    {
        public PrimeiroAcessoException(string codigo)
            : base(codigo)
        {}
    }
}
