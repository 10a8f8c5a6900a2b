/*
 * Business exception whose message is the given code.
 */
namespace Alnolor.MGV6.Comuns.Exceptions
{
    public class NomeArquivoException : NegocioException
    {
        public NomeArquivoException(string codigo)
            : base(codigo)
        {
        }
    }
}
