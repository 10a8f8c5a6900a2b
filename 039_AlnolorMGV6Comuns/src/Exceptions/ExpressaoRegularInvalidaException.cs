/*
 * Component exception whose message passes unchanged to AtlanticoComponenteException.
 */
namespace Alnolor.MGV6.Comuns.Exceptions
{
    public class ExpressaoRegularInvalidaException : AtlanticoComponenteException
    {
        public ExpressaoRegularInvalidaException(string mensagem)
            : base(mensagem)
        {

        }
    }
}
