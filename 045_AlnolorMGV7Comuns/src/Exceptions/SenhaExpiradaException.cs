/*
 * Security exception for an expired password, built from a code.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class SenhaExpiradaException : SegurancaException
    {
        public SenhaExpiradaException(string codigo)
            : base(codigo)
        {}
    }
}
