/*
 * Business exception for files that already exist; any number of paths may follow the code and are
 * exposed read-only as CaminhoArquivo.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ArquivoJaExisteException : NegocioException
    {
        private string[] FCaminhoArquivo;

        public string[] CaminhoArquivo
        {
            get { return FCaminhoArquivo; }
        }

        public ArquivoJaExisteException(string codigo, params string[] caminhoArquivo)
            : base(codigo)
        {
            FCaminhoArquivo = caminhoArquivo;
        }
    }
}
