/*
 * Component exception for an invalid regular expression, built from a message.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ExpressaoRegularInvalidaException : AtlanticoComponenteException
    {
        public ExpressaoRegularInvalidaException(string mensagem) : base(mensagem) { }
    }
}
