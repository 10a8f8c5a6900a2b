/*
 * Business exception about a file name, built from a code only.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class NomeArquivoException : NegocioException
    {
        public NomeArquivoException(string codigo) : base(codigo) { }
    }
}
